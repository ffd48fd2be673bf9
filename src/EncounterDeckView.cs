using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The floor's pile of encounters and how many are left in it; each encounter is drawn from above
/// its top card.
/// </summary>
public class EncounterDeckView : MonoBehaviour {
    public GameObject TopCard;
    public Text EncountersLeft;

    private Deck<EncounterCard> _deck;

    public void Attach(Deck<EncounterCard> deck) {
        _deck = deck;
        Sync();
    }

    public void MoveToPosition(GameObject target) {
        transform.position = target.transform.position;
    }

    private void Update() {
        Sync();
    }

    void Sync() {
        EncountersLeft.text = _deck.Cards.Count.ToString();
    }
}
