/*
 * A short-lived message that destroys its own game object one second after Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Notification : MonoBehaviour
{
    public Text Text;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(StartMakeDisappear());
    }

    private IEnumerator StartMakeDisappear()
    {
        // Uses scaled time, so a lower time scale delays the removal.
        yield return new WaitForSeconds(1.0f);
        Destroy(gameObject);
    }
}
