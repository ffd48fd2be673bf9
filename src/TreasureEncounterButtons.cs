/*
 * Two-button bar under a treasure card: the left button raises Canceled and the right button
 * raises ActionTaken, unless IsDisabled is set. Disabling also makes both buttons
 * non-interactable. Dismiss disables the bar, slides it down 500 units over half a second, then
 * destroys it.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The keep and ignore buttons under a chest's card; taps are ignored while IsDisabled.
/// </summary>
public class TreasureEncounterButtons : MonoBehaviour {
    public Button LeftButton;
    public Text LeftText;
    public Button RightButton;
    public Text RightText;

    public delegate void OnActionTakenHandler();
    public event OnActionTakenHandler ActionTaken;

    public delegate void OnCanceledHandler();
    public event OnCanceledHandler Canceled;

    private bool _isDisabled;

    public bool IsDisabled {
        get {
            return _isDisabled;
        }
        // Keeps the flag and both buttons' interactable state in step, so changes should go
        // through this setter and not the field.
        set {
            _isDisabled = value;
            LeftButton.interactable = !value;
            RightButton.interactable = !value;
        }
    }

    private void Start() {
        LeftText.text = Strings.ENCOUNTER_TREASURE_LEFT;
        RightText.text = Strings.ENCOUNTER_TREASURE_RIGHT;

        LeftButton.onClick.AddListener(() => {
            // The flag is checked again when the tap happens; with no subscriber the tap does
            // nothing.
            if (!_isDisabled && Canceled != null) {
                Canceled();
            }
        });

        RightButton.onClick.AddListener(() => {
            if (!_isDisabled && ActionTaken != null) {
                ActionTaken();
            }
        });
    }

    public void Dismiss() {
        IsDisabled = true;
        // Disabling before the slide starts keeps a tap during the tween from raising an event a
        // second time.
        transform.DOMoveY(transform.position.y - 500f, 0.5f).SetEase(Ease.InBack).OnComplete(() => {
            Destroy(gameObject);
        });
    }
}
