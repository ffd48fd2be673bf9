using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A shadow under its object that falls further away and fainter the higher the object is raised
/// off the table (the more negative its depth).
/// </summary>
public class DepthDependentShadow : MonoBehaviour {
    readonly float OFFSET_PER_DEPTH = 0.2f;
    readonly float MAX_OFFSET = 40f;

    public Image Shadow;

    private void LateUpdate() {
        float offset = Mathf.Min(MAX_OFFSET, Mathf.Max(0f, -transform.localPosition.z * OFFSET_PER_DEPTH));
        Shadow.transform.localPosition = new Vector3(offset, -offset, 1f);
        Color color = Shadow.color;
        Shadow.color = new Color(color.r, color.g, color.b, 0.5f * (1f - offset / (2f * MAX_OFFSET)));
    }
}
