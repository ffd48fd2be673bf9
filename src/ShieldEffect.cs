/*
 * Unity component whose Start and Update callbacks both do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class ShieldEffect : MonoBehaviour {
  void Start()
  {
      
  }

  void Update()
  {
      
  }
}
