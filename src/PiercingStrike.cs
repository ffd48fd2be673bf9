/*
 * Card effect dealing piercing damage of 2 plus 2 per level, calling the target's TakeDamage
 * directly instead of ResolveDamage.
 */
using System;

[Serializable]
public class PiercingStrike : BaseEffect

{
    private int _baseDamage = 2;
    private int _bonusDamagePerLevel = 2;

    public override void Apply()
    {
        BattleApp.Instance.CurrentTarget.TakeDamage(TotalDamage(Ability.Level), DamageType.Piercing);
    }

    public override string DescriptionForLevel(int level)
    {
        return String.Format(Strings.CARD_PIERCING_STRIKE_DESCRIPTION, TotalDamage(level));
    }

    public int TotalDamage(int level)
    {
        // Level 2 gives 2 + 2 × 2 = 6.
        return _baseDamage + level * _bonusDamagePerLevel;
    }
 }
