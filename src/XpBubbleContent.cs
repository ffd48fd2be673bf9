using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What the hero's bubble says after a kill: the experience gained, the bar with it added, and how
/// much is still needed for the next level.
/// </summary>
public class XpBubbleContent : MonoBehaviour {
    public Text Gained;
    public StatBar Bar;
    public Text NextLevel;

    /// <summary>
    /// The experience is as it was before the gain.
    /// </summary>
    public static XpBubbleContent Show(int amountGained, Stat xp) {
        XpBubbleContent content = Prefab<XpBubbleContent>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        int current = Mathf.Min(xp.Current + amountGained, xp.Max);
        content.Gained.text = string.Format(Strings.XP_BUBBLE_TEXT, amountGained);
        content.Bar.Show(current, xp.Max);
        content.NextLevel.text = string.Format(Strings.NEXT_LEVEL_XP, xp.Max - current);
        return content;
    }
}
