using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A bar for a bounded value such as experience: its fill and "current/max".
/// </summary>
public class StatBar : MonoBehaviour {
    public Text Progress;
    public Image Fill;

    public void Show(int current, int max) {
        Progress.text = string.Format(Strings.FORMATTED_STAT, current, max);
        Fill.transform.localScale = new Vector3(max > 0 ? (float)current / max : 0f, 1f, 1f);
    }
}
