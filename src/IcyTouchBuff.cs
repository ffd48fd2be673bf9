/*
 * One-turn buff that adds one Frozen stack to each unit its carrier hits with a non-spell card.
 */
using UnityEngine;

public class IcyTouchBuff : BaseEffect
{
    public IcyTouchBuff(AbilityData ability, BaseEffect parentEffect)
    {
        Duration = 1;
        Ability = ability;
        ParentEffect = parentEffect;
    }

    public override string EffectName()
    {
        return Strings.CARD_ICY_TOUCH;
    }

    public override void Merge(BaseEffect effect)
    {
        // Stacking another Icy Touch extends the duration rather than adding freeze strength.
        Duration += effect.Duration;
    }

    public override void OnAttackTarget(Unit attacker, Unit defender, AbilityData card)
    {
        // The attacker check limits the freeze to attacks made by the buff's own carrier.
        if (attacker == AttachedUnit && !(card is Spell))
            defender.ApplyEffect(new FrozenBuff(1, ParentEffect, Ability));
    }
}
