/*
 * A modifier that awards 10 bonus points for each equipment card the hero owns, so three equipment
 * cards give 30.
 */
using UnityEngine;

public class TombRaider : BaseModifier {
    public TombRaider() {}

    private static readonly int BONUS_POINTS = 10;

    public override int GetSpecialBonusPoints() {
        int bonus = 0;
        Session.Instance.Hero.AllCards.ForEach(card => {
            if (card.IsEquipment) {
                bonus += BONUS_POINTS;
            }
        });
        return bonus;
    }
}
