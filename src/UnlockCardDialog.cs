/*
 * Modal that offers one card for gems and joins the shared card-selection flow through its nested
 * Controller. Show creates and places the dialog. The caller then parents a card view to it and
 * selects that view through UnlockController, which binds the card's data into this same dialog.
 * The unlock button checks the gem count, records the card, spends the gems and saves, then
 * reports an achievement before raising Unlocked and dismissing. Cancel raises Canceled and
 * dismisses.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Modal offering one card for gems. The card is brought in through UnlockController; unlocking
/// adds it to PersistentData's unlocked cards, and too few gems refuses.
/// </summary>
public class UnlockCardDialog : MonoBehaviour {
    public Shade Shade;
    public GameObject CardAnchor;
    public Text CardDescription;
    public Button UnlockButton;
    public Text UnlockText;
    public Button CancelButton;

    /// <summary>
    /// Created in Awake, so it exists as soon as Show instantiates the prefab, before Start runs.
    /// </summary>
    public Controller UnlockController;

    public delegate void OnUnlockedHandler();
    public event OnUnlockedHandler Unlocked;

    public delegate void OnCanceledHandler();
    public event OnCanceledHandler Canceled;

    private AbilityData _data;

    /// <summary>
    /// The dialog is its own action dialog; the preview card is a copy, so it goes away with the
    /// dialog instead of returning.
    /// </summary>
    public class Controller : BaseCardActionHandler<UnlockCardDialog, AbilityCard> {
        /// <summary>
        /// The controller reuses this existing dialog, so CreateAndBindDialog only binds the data
        /// and does not create anything.
        /// </summary>
        private UnlockCardDialog _dialog;

        public Controller(UnlockCardDialog dialog) {
            _dialog = dialog;
        }

        protected override GameObject CardAnchor {
            get {
                return ActionDialog.CardAnchor;
            }
        }

        protected override UnlockCardDialog CreateAndBindDialog() {
            _dialog.Bind(_selectedCard.Data);
            return _dialog;
        }

        protected override void SetUpActionAndCanceledHandlers() {
            // Unlocked and Canceled feed the handler's action and cancel paths.
            ActionDialog.Unlocked += OnAction;
            ActionDialog.Canceled += OnCanceled;
        }

        protected override void ReturnCard() {
        }
    }

    private void Awake() {
        UnlockController = new Controller(this);
    }

    private void Start() {
        Shade.FadeIn();

        UnlockButton.onClick.AddListener(() => {
            // The unlock runs through the shared debounce helper under its own key.
            Singleton<DebounceHelper>.Instance.Debounce("unlock_card", () => {
                FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK);
                // With too few gems, nothing is recorded or spent; only the error sound plays and
                // floating text appears 200 units above the button.
                if (PersistentData.Instance.Gems < Stats.GEM_UNLOCK_COST) {
                    FMODUnity.RuntimeManager.PlayOneShot(Sounds.ERROR);
                    Ui.ShowSct(UnlockButton.transform.position + new Vector3(0f, 200f, 0f), Colors.REJECT, Strings.NOT_ENOUGH_GEMS);
                    return;
                }

                // Bind hides this button for cards already unlocked, so this path is reached only
                // for a locked card. The card is added before the gems are spent, and both changes
                // are saved in one call.
                PersistentData.Instance.UnlockedCards.Add(_data.Identifier);
                PersistentData.Instance.UpdateGems(-Stats.GEM_UNLOCK_COST);
                PersistentData.Instance.Save();
                Singleton<SocialManager>.Instance.CurrentSocial.NotifyAchievementCompleted(Singleton<SocialManager>.Instance.CurrentConfig.GetAchievementId(Config.ACHIEVEMENT_UNLOCK_CARD));
                FMODUnity.RuntimeManager.PlayOneShot(Sounds.LEVEL_UP);

                // Subscribers hear about the unlock before the dialog is destroyed.
                if (Unlocked != null) {
                    Unlocked();
                }
                Dismiss();
            });
        });

        CancelButton.onClick.AddListener(() => {
            FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK);
            if (Canceled != null) {
                Canceled();
            }
            Dismiss();
        });
    }

    private void Bind(AbilityData data) {
        _data = data;
        CardDescription.text = data.Title + ": " + data.Description;
        UnlockText.text = string.Format(Strings.UNLOCK_CARD, Stats.GEM_UNLOCK_COST);
        // An unlocked card is only shown; there is nothing left to buy.
        UnlockButton.gameObject.SetActive(!PersistentData.Instance.IsAbilityUnlocked(data));
        // The price text follows the button and is hidden along with it.
        UnlockText.gameObject.SetActive(UnlockButton.gameObject.activeSelf);
    }

    public static UnlockCardDialog Show() {
        var dialog = Prefab<UnlockCardDialog>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        // The dialog goes into the modal layer, is centred, and is drawn above its siblings.
        Ui.MoveToModal(dialog.gameObject);
        dialog.transform.localPosition = Vector3.zero;
        dialog.transform.SetAsLastSibling();
        return dialog;
    }

    private void Dismiss() {
        Shade.FadeOut();
        // The shade fade-out is only started here; the dialog itself is destroyed immediately.
        Destroy(gameObject);
    }
}
