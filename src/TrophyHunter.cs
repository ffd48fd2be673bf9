/*
 * A modifier that awards 15 bonus points for each hero card whose Level is exactly 2, so two such
 * cards give 30.
 */
using UnityEngine;

public class TrophyHunter : BaseModifier {
    public TrophyHunter() {}

    private static readonly int BONUS_POINTS = 15;

    public override int GetSpecialBonusPoints() {
        int bonus = 0;
        Session.Instance.Hero.AllCards.ForEach(card => {
            if (card.Level == 2) {
                bonus += BONUS_POINTS;
            }
        });
        return bonus;
    }
}
