/// <summary>
/// Browsing the deck from the bottom bar: a tapped card shows its tooltip, keywords explained, until
/// the deck view is closed.
/// </summary>
public class BrowseDeckController {
    public BrowseDeckController() {
        ShowDeckView.Instance.CardTapped += DeckView_CardTapped;
        ShowDeckView.Instance.Canceled += DeckView_Canceled;
    }

    void DeckView_CardTapped(AbilityCard card) {
        Singleton<TooltipManager>.Instance.Show(card.Data);
    }

    void DeckView_Canceled() {
        ShowDeckView.Instance.CardTapped -= DeckView_CardTapped;
        ShowDeckView.Instance.Canceled -= DeckView_Canceled;
        Singleton<TooltipManager>.Instance.Dismiss();
    }
}
