/*
 * Deals physical damage whose size depends on a stamina comparison made when the damage resolves.
 */
using System;
using UnityEngine;
[Serializable]
public class Intimidate : BaseEffect
{
    private int[] _baseDamage = new[] { 3, 5, 7 };
    private int[] _bonusDamage = new[] { 2, 4, 6 };

    public override void Apply()
    {
        BattleApp.Instance.ResolveDamage(TotalDamage, BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Physical);
    }

    private int TotalDamage
    {
        get
        {
            // The bonus applies only when the player's current stamina plus the card's cost
            // exceeds the target's stamina. For example, at level 0 with stamina 2, cost 1 and
            // target stamina 2, 3 > 2, so damage is 3 + 2 = 5.
            int bonus = BattleApp.Instance.CurrentPlayer.Stamina.Current + Ability.Cost > BattleApp.Instance.CurrentTarget.Stamina.Current ? _bonusDamage[Ability.Level] : 0;
            return _baseDamage[Ability.Level] + bonus;
        }
    }

    public override string DescriptionForLevel(int level)
    {
        return string.Format(Strings.CARD_INTIMIDATE_DESCRIPTION, _baseDamage[level], _bonusDamage[level]);
    }
}
