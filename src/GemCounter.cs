using UnityEngine;

/// <summary>
/// The table's gem counter: holds the gem overlay, which follows the gem total.
/// </summary>
public class GemCounter : MonoBehaviour {
    public static readonly string GAMEOBJECT_NAME = "GemCounter";

    void Awake() {
        gameObject.name = GAMEOBJECT_NAME;
        GemOverlayView.Show().transform.SetParent(transform, false);
    }
}
