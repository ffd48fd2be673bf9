/*
 * Playing the card gives its owner a one-turn DodgeBuff of 20, 30 or 40 by level, and refills
 * every spell's charges to their maximum.
 */
using System;

[Serializable]
public class TakeFlightEffect : BaseEffect {
    private int[] _dodge = new int[] { 20, 30, 40 };

    public override void Apply() {
        Ability.Owner.ApplyEffect(new DodgeBuff(_dodge[Ability.Level], 1, this, Ability));
        Ability.Owner.Spells.ForEach(spell => spell.Charges.SetToMax());
    }

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_TAKE_FLIGHT_DESCRIPTION, _dodge[level]);
    }
}
