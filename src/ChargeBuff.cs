/*
 * Effect with a damage multiplier of 1 that removes itself from its unit when NotifyApplied is
 * called. Its name is the card title, and its description is a fixed string.
 */
using System;

[Serializable]
public class ChargeBuff : BaseEffect
{
    public ChargeBuff(BaseEffect parentEffect, AbilityData ability) {
        ParentEffect = parentEffect;
        Ability = ability;
        Duration = 99;
    }

    public override float DamageMultiplier {
        get {
            return 1f;
        }
    }

    public override string CustomDescription() {
        return Strings.CARD_CHARGE_BUFF_DESCRIPTION;
    }

    public override string EffectName() {
        return Ability.Title;
    }

    public override void NotifyApplied() {
        AttachedUnit.RemoveEffect(this);
    }

    public override string BuffRepresentation {
        get {
            return string.Empty;
        }
    }
}
