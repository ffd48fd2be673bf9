/*
 * Fading message offering a card upgrade. DisplayWithAbility fills in the cost and the next-level
 * text, and Fade either shows the message or fades it out and destroys it.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Blacksmith offer for one card: its cost and what the next level does. Fading out removes it.
/// </summary>
public class UpgradeMessage : MonoBehaviour {
    public Text Message;
    public Text NextLevel;

    private CanvasGroup _canvasGroup;

    private void Awake() {
        // The CanvasGroup is added here at zero alpha, so a new message stays invisible until
        // Fade(true) is called.
        _canvasGroup = gameObject.AddComponent<CanvasGroup>();
        _canvasGroup.alpha = 0f;
    }

    public static UpgradeMessage DisplayWithAbility(AbilityData data) {
        var message = Prefab<UpgradeMessage>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        // The gold cost is looked up for the card's current level.
        message.Message.text = string.Format(Strings.LEVEL_UP_CONFIRM_UPGRADE_WITH_COST, data.Title, Stats.GoldCostForCardLevel(data.Level));
        message.NextLevel.text = data.NextLevelDescription;
        return message;
    }

    public void Fade(bool fadeIn) {
        if (fadeIn) {
            _canvasGroup.DOFade(1f, 0.3f);
        } else {
            // The object is destroyed only after the 0.3-second fade completes.
            _canvasGroup.DOFade(0f, 0.3f).OnComplete(() => {
                Destroy(gameObject);
            });
        }
    }
}
