using UnityEngine;

/// <summary>
/// Thuds when its object is slammed down onto the table (dropped back to its resting depth) and
/// tells listeners.
/// </summary>
public class SlamSoundGenerator : MonoBehaviour {
    readonly float TABLE_DEPTH = -1f;

    public delegate void OnSlammedHandler();
    public event OnSlammedHandler Slammed;

    private bool _isRaised;

    private void Update() {
        float z = transform.localPosition.z;
        if (z < TABLE_DEPTH) {
            _isRaised = true;
        } else if (_isRaised) {
            _isRaised = false;
            FMODUnity.RuntimeManager.PlayOneShot(Sounds.COMBAT_BLUNT);
            if (Slammed != null) {
                Slammed();
            }
        }
    }
}
