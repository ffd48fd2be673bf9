/*
 * Builds a modal card chooser around the Controller, which must be set before Start runs because
 * Start reads it at once. Start copies the controller's texts, lays out one scaled-down view per
 * offered card and hides the confirmation controls until a card is tapped. A tap enlarges that
 * card, shrinks the previous one back and asks the controller for its message. Confirming goes
 * through the controller's BeforeConfirmation, and a CardIsMaxedException there stops
 * AfterConfirmation. Dismiss removes the widget and raises Dismissed.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Modal list of cards for a CardConfirmationController: tapping a card selects it and shows the
/// controller's confirmation message on the confirmation button; the close button shows only when
/// the controller is closable.
/// </summary>
public abstract class CardSelectionWidget : MonoBehaviour {
    /// <summary>
    /// A selected card grows from 0.5 to 0.6, a fifth larger than the rest, and returns to 0.5 when
    /// another card is tapped.
    /// </summary>
    private readonly float CARD_SCALE = 0.5f;
    private readonly float SELECTED_SCALE = 0.6f;

    public Shade Shade;
    public Text Title;
    public Text Subtitle;
    public Text SingleColumnText;
    public Text LeftColumnText;
    public Text RightColumnText;
    public GameObject CardContainer;
    public Button ConfirmationButton;
    public Text ConfirmationText;
    public Button CloseButton;

    public CardConfirmationController Controller;
    /// <summary>
    /// Null until the first tap; Card_Clicked sets it just before the confirmation button is shown.
    /// </summary>
    public AbilityData SelectedCard;

    private AbilityCard _selectedView;

    public delegate void OnDismissedHandler();
    public event OnDismissedHandler Dismissed;

    /// <summary>
    /// The cards offered, as the widget may change them (copies rather than the hero's own).
    /// </summary>
    protected abstract List<AbilityData> Cards { get; }

    private void Start() {
        Shade.FadeIn();
        Title.text = Controller.Title;
        Subtitle.text = Controller.Subtitle;
        SingleColumnText.text = Controller.TopInfoText;
        // The confirmation button and text stay hidden until Card_Clicked shows them, so a
        // confirmation cannot begin before a card has been selected.
        ConfirmationButton.gameObject.SetActive(false);
        ConfirmationText.gameObject.SetActive(false);
        CloseButton.gameObject.SetActive(Controller.IsClosable);

        foreach (AbilityData card in Cards) {
            var view = Ui.ShowAbilityView(card);
            view.Parent(CardContainer);
            view.transform.localScale = new Vector3(CARD_SCALE, CARD_SCALE, 1f);
            view.Clicked += Card_Clicked;
        }

        ConfirmationButton.onClick.AddListener(() => {
            Singleton<DebounceHelper>.Instance.Debounce("card_selection_confirm", Confirm);
        });

        CloseButton.onClick.AddListener(() => {
            FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK);
            Dismiss();
        });

        // Called last, once every card view exists and is parented, so the controller works with
        // the finished layout.
        Controller.Start();
    }

    private void Card_Clicked(AbilityCard view, AbilityData data) {
        FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK);
        if (_selectedView != null) {
            _selectedView.transform.DOScale(CARD_SCALE, 0.2f);
        }
        _selectedView = view;
        view.transform.DOScale(SELECTED_SCALE, 0.2f);
        SelectedCard = data;

        // The controller hears of the tap in order: PointerEnter, then ConfirmationMessage for the
        // button text, then AfterCardSelected once the controls are visible.
        Controller.PointerEnter(data);
        ConfirmationText.text = Controller.ConfirmationMessage(data);
        ConfirmationButton.gameObject.SetActive(true);
        ConfirmationText.gameObject.SetActive(true);
        Controller.AfterCardSelected(data);
    }

    /// <summary>
    /// Only CardIsMaxedException is caught: the error sound plays, CARD_LEVEL_MAXED floats over the
    /// button and the widget stays open for another pick; any other exception leaves this method.
    /// </summary>
    private void Confirm() {
        try {
            Controller.BeforeConfirmation(SelectedCard);
        } catch (CardIsMaxedException) {
            FMODUnity.RuntimeManager.PlayOneShot(Sounds.ERROR);
            Ui.ShowSct(ConfirmationButton.gameObject, Colors.REJECT, Strings.CARD_LEVEL_MAXED);
            return;
        }
        FMODUnity.RuntimeManager.PlayOneShot(Sounds.LEVEL_UP_CHOOSE_CARD);
        Controller.AfterConfirmation(SelectedCard);
    }

    public void ShowSingleColumn(bool shouldShow) {
        SingleColumnText.gameObject.SetActive(shouldShow);
    }

    public void ShowMultiColumn(bool shouldShow) {
        LeftColumnText.gameObject.SetActive(shouldShow);
        RightColumnText.gameObject.SetActive(shouldShow);
    }

    public void ShowMultiColumnText(string left, string right) {
        LeftColumnText.text = left;
        RightColumnText.text = right;
        ShowMultiColumn(true);
    }

    /// <summary>
    /// Unity destroys the object at the end of the frame, so Dismissed listeners still run while
    /// the widget exists.
    /// </summary>
    public void Dismiss() {
        Shade.FadeOut();
        Destroy(gameObject);
        if (Dismissed != null) {
            Dismissed();
        }
    }
}
