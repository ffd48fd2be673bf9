/*
 * Deals ice damage to the current target, then freezes it. Both amounts come from three-entry
 * tables indexed by the ability level, so levels run 0 to 2.
 */
using System;

[Serializable]
public class IceBoltEffect : BaseEffect
{
    private int[] _damage = new int[] { 2, 4, 8 };
    private int[] _frozenStacks = new int[] { 1, 2, 3 };

    public override void Apply()
    {
        // At level 2, this deals 8 ice damage and then adds a FrozenBuff of 3 stacks parented to
        // this effect.
        BattleApp.Instance.ResolveDamage(_damage[Ability.Level], BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Ice);
        BattleApp.Instance.CurrentTarget.ApplyEffect(new FrozenBuff(_frozenStacks[Ability.Level], this, Ability));
    }

    public override string DescriptionForLevel(int level)
    {
        return string.Format(Strings.CARD_ICE_BOLT_DESCRIPTION, _damage[level], _frozenStacks[level]);
    }
}
