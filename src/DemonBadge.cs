using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Badge showing a demon mode level: 0 means no demon mode (dimmed, no text), 1 to 5 are the
/// difficulty levels 0 to 4 with their score multiplier; a class past the last level shows the last.
/// </summary>
public class DemonBadge : MonoBehaviour {
    public Image Badge;
    public Text DemonLevel;

    public static DemonBadge DemonBadgeByLevel(int level) {
        var badge = Prefab<DemonBadge>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        badge.SyncWithLevel(level);
        return badge;
    }

    public void SyncWithLevel(int level) {
        level = Mathf.Min(level, DemonModeDifficultyManager.MULTIPLIERS.Length);
        Badge.color = level > 0 ? Color.white : new Color(0f, 0f, 0f, 0.4f);
        DemonLevel.text = level > 0
            ? Strings.TUTORIAL_DEMON_PARTY_NOSUB + " " + level + ": " + string.Format(Strings.SCORE_MULTIPLIER, DemonModeDifficultyManager.MULTIPLIERS[level - 1])
            : string.Empty;
    }
}
