/*
 * Playing the card puts a ToughHideBuff on the ability's owner, and the description is the same at
 * every level.
 */
using System;

[Serializable]
public class ToughHideEffect : BaseEffect {
    public override void Apply() {
        Ability.Owner.ApplyEffect(new ToughHideBuff(Ability, this));
    }

    public override string DescriptionForLevel(int level) {
        return Strings.CARD_TOUGH_HIDE_DESCRIPTION;
    }
}
