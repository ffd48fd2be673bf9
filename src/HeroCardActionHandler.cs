using UnityEngine;

/// <summary>
/// Has empty Start and Update and adds no behaviour yet.
/// </summary>
public class HeroCardActionHandler : MonoBehaviour {
        // Use this for initialization
        private void Start() {
                
        }

        // Update is called once per frame
        private void Update() {
                
        }
}
