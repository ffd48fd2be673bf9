using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The acting unit's draw pile: how many cards are left in it and how much time (@) is left in the
/// turn. Cards are drawn from above its top card.
/// </summary>
public class CardDeckView : MonoBehaviour {
    public GameObject TopCard;
    public Text CardsLeft;
    public Text TimeLeft;

    private Deck<AbilityData> _deck;

    public void Attach(Deck<AbilityData> deck) {
        _deck = deck;
        Sync();
    }

    private void Update() {
        Sync();
    }

    void Sync() {
        CardsLeft.text = _deck.Cards.Count.ToString();
        TimeLeft.text = BattleApp.Instance.Time + Strings.ACTION_ICON;
    }
}
