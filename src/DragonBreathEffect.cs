/*
 * Deals fire damage boosted by the target's current burning stacks, then adds another BurningBuff
 * to it. The bonus is read before the new buff is applied, so the new stack does not count toward
 * this hit.
 */
using System;

[Serializable] public class DragonBreathEffect : BaseEffect {
    private readonly int[] _baseDamage = { 3, 5, 7 };
    private readonly int[] _bonusDamagePerStack = { 1, 1, 2 };

    public DragonBreathEffect() {}

    public override void Apply()
    {
        var damage = _baseDamage[Ability.Level];
        var burningBuff = BattleApp.Instance.CurrentTarget.EffectWithType(typeof(BurningBuff));
        if (burningBuff != null)
        {
            // Example: level 2 against 3 stacks deals 7 + 2 × 3 = 13.
            damage += _bonusDamagePerStack[Ability.Level] * (burningBuff as BurningBuff).Stacks;
        }

        BattleApp.Instance.CurrentTarget.ApplyEffect(new BurningBuff(Ability, this));
        BattleApp.Instance.ResolveDamage(damage, BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Fire);
    }

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_DRAGON_BREATH_DESCRIPTION, _baseDamage[level], _bonusDamagePerStack[level]);
    }
}
