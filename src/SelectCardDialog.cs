/*
 * Show builds the dialog from the UI prefab with its action label, moves it to the modal layer and
 * puts it on top. Start then fades the shade in and wires both buttons: an action tap is debounced
 * and only raises ActionTaken, while cancel plays a click, raises Cancelled and then dismisses.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Modal holding one selected card with an action button and a cancel button. Cancel dismisses the
/// dialog itself; whoever handles ActionTaken decides when to dismiss.
/// </summary>
public class SelectCardDialog : MonoBehaviour {
    public Shade Shade;
    public GameObject CardAnchor;
    public Text CardDescription;
    public Button ActionButton;
    public Text ActionButtonText;
    public Button CancelButton;

    private AbilityData _data;

    public AbilityData Data {
        get {
            return _data;
        }
        // Assigning null throws here, because the description is built at once from the new
        // value's Title and Description.
        set {
            _data = value;
            CardDescription.text = _data.Title + ": " + _data.Description;
        }
    }

    public delegate void OnActionHandler();
    public event OnActionHandler ActionTaken;

    public delegate void OnCancelHandler();
    public event OnCancelHandler Cancelled;

    private void Start() {
        Shade.FadeIn();

        ActionButton.onClick.AddListener(() => {
            Singleton<DebounceHelper>.Instance.Debounce("select_card_action", () => {
                if (ActionTaken != null) {
                    ActionTaken();
                }
            });
        });

        CancelButton.onClick.AddListener(() => {
            FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK);
            if (Cancelled != null) {
                Cancelled();
            }
            // Cancelled is raised before the object is destroyed, so its handlers can still read
            // Data and the dialog's fields.
            Dismiss();
        });
    }

    public static SelectCardDialog Show(string actionButtonText) {
        var dialog = Prefab<SelectCardDialog>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        dialog.ActionButtonText.text = actionButtonText;
        Ui.MoveToModal(dialog.gameObject);
        dialog.transform.SetAsLastSibling();
        return dialog;
    }

    public void Dismiss() {
        Shade.FadeOut();
        Destroy(gameObject);
    }
}
