/// <summary>
/// Drives a card choice: Show puts up the provider's widget of cards, a picked card shows its
/// confirmation message, and confirming runs BeforeConfirmation (which may throw to refuse) and
/// then AfterConfirmation.
/// </summary>
public abstract class CardConfirmationController {
    public CardSelectionWidget View;

    public abstract string Title { get; }

    public abstract string Subtitle { get; }

    public abstract string TopInfoText { get; }

    public abstract CardSelectionWidget CardSelectionWidgetProvider { get; }

    public virtual bool IsClosable {
        get {
            return true;
        }
    }

    public CardSelectionWidget Show() {
        View = CardSelectionWidgetProvider;
        View.Controller = this;
        Ui.MoveToModal(View.gameObject);
        View.transform.localPosition = UnityEngine.Vector3.zero;
        return View;
    }

    /// <summary>
    /// Runs once the widget has laid out its cards.
    /// </summary>
    public virtual void Start() {
    }

    public abstract string ConfirmationMessage(AbilityData selectedCard);

    public virtual void PointerEnter(AbilityData highlightedCard) {
    }

    public virtual void AfterCardSelected(AbilityData selectedCard) {
    }

    public virtual void BeforeConfirmation(AbilityData selectedCard) {
    }

    public abstract void AfterConfirmation(AbilityData selectedCard);
}
