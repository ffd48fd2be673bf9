using UnityEngine;

/// <summary>
/// The floor's pile of encounters, face down; each encounter is drawn from above its top card,
/// which is there while the pile holds any. How many are left is EncountersRemainingButton's to tell.
/// </summary>
public class EncounterDeckView : MonoBehaviour {
    public GameObject TopCard;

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
        TopCard.SetActive(_deck.Cards.Count > 0);
    }
}
