using UnityEngine;

/// <summary>
/// Positions measured against the main camera's orthographic size.
/// </summary>
public class CameraUtil {
    public static float PercentOfOrthoSize(float percent) {
        return Camera.main.orthographicSize * percent;
    }

    /// <summary>
    /// Places the object above the bottom edge of the view by a share of the orthographic size.
    /// </summary>
    public static void AlignToBottom(GameObject gameObject, float percent) {
        var position = gameObject.transform.position;
        gameObject.transform.position = new Vector3(position.x, Camera.main.transform.position.y - Camera.main.orthographicSize + PercentOfOrthoSize(percent), position.z);
    }
}
