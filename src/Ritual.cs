/*
 * Card effect dealing dark damage of 6 plus 4 per doom token, regardless of card level.
 */
using System;
using UnityEngine;

[Serializable]
public class Ritual : BaseEffect
{
    private readonly int _baseDamage = 6;
    private readonly int _damagePerDoomToken = 4;

    public override void Apply()
    {
        BattleApp.Instance.ResolveDamage(TotalDamage, BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Dark);
    }

    /// <summary>
    /// e.g. 2 tokens give 6 + 4 × 2 = 14.
    /// </summary>
    private int TotalDamage => _baseDamage + _damagePerDoomToken * DoomTracker.Instance.TokenCount;

    public override string DescriptionForLevel(int level)
    {
        return Strings.CARD_RITUAL_DESCRIPTION;
    }
}
