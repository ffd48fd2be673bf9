/*
 * Card effect dealing physical damage of 3, 5 or 9. When the target is poisoned or bleeding, it
 * deals 3, 5 or 7 more and adds 1 time.
 */
using System;

[Serializable]
public class Ravage : BaseEffect
{
    private int[] _damage = new[] { 3, 5, 9 };
    private int[] _bonusDamage = new[] { 3, 5, 7 };

    public override void Apply()
    {
        var finalDamage = _damage[Ability.Level];
        if (IsConditionMet)
        {
            finalDamage += _bonusDamage[Ability.Level];
            BattleApp.Instance.AddTime(1);
        }
        BattleApp.Instance.ResolveDamage(finalDamage, BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Physical);
    }

    public bool IsConditionMet {
        get {
            return BattleApp.Instance.CurrentTarget.HasEffectType(typeof(PoisonedEffect)) || BattleApp.Instance.CurrentTarget.HasEffectType(typeof(BleedBuff));
        }
    }

    public override string DescriptionForLevel(int level)
    {
        // The null and battle checks come first because IsConditionMet reads the current target;
        // outside battle the plain text is shown.
        if (BattleApp.Instance != null && BattleApp.Instance.IsBattleGoing && IsConditionMet)
        {
            // e.g. an empowered level 1 card shows 10 as 5 + 5.
            return string.Format(Strings.CARD_RAVAGE_EMPOWERED_DESCRIPTION, _damage[level] + _bonusDamage[level], _damage[level], _bonusDamage[level]);
        }
        else
        {
            return string.Format(Strings.CARD_RAVAGE_DESCRIPTION, _damage[level], _bonusDamage[level]);
        }
    }
}
