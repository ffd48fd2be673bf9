/*
 * A modifier that, at battle start, applies the effect of each equipment card the hero owns and
 * moves that card from the deck to the banished pile.
 */
using UnityEngine;

public class Packrat : BaseModifier {
    public Packrat() {}

    public override void OnBattleStart() {
        Session.Instance.Hero.AllCards.ForEach(data => {
            if (data.IsEquipment) {
                data.Effect.Apply();
                Session.Instance.Hero.Deck.RemoveCard(data);
                Session.Instance.Hero.Banished.AddCard(data);
            }
        });
    }
}
