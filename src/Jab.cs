/*
 * Deals physical damage scaled by level and lowers its own cost by as much stamina as the current
 * player has.
 */
using System;
using UnityEngine;

[Serializable]
public class Jab : BaseEffect
{
    private int[] _damage = new[] { 3, 6, 12 };

    public override void Apply()
    {
        BattleApp.Instance.ResolveDamage(_damage[Ability.Level], BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Physical);
    }

    public override string DescriptionForLevel(int level)
    {
        return string.Format(Strings.CARD_JAB_DESCRIPTION, _damage[level], Ability.Cost);
    }

    /// <summary>
    /// The reduction is capped at the cost: with cost 3 and 1 stamina it is 1, and with 5 stamina
    /// it is 3.
    /// </summary>
    public override int CostReduction()
    {
        return Mathf.Min(Ability.Cost, BattleApp.Instance.CurrentPlayer.Stamina.Current);
    }
}
