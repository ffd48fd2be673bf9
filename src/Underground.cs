using UnityEngine;

/// <summary>
/// A component with empty Start and Update methods.
/// </summary>
public class Underground : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
