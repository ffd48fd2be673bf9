using UnityEngine;
using DG.Tweening;
using UnityEngine.Events;
using UnityEngine.UI;


/// <summary>
/// A component with empty Start and Update methods.
/// </summary>
public class MonsterCard : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
