/*
 * A modifier that gives each drawn hero card a new cached cost from the session RNG, except spells
 * and cards that already cost zero.
 */
using UnityEngine;

public class Confused : BaseModifier {
    public Confused() {}

    public override void OnHeroCardDrawn(AbilityData card) {
        if (card is Spell || card.Cost == 0)
            return;

        card.CachedCost = Session.Instance.Rng.Next(0, 6);
    }
}
