/*
 * Card effect dealing physical damage to the target and then damaging the current player, with
 * both amounts growing with level.
 */
using System;
using UnityEngine;

[Serializable]
public class RecklessStrike : BaseEffect
{
    private int _baseAmount = 6;
    private int _extraDamagePerLevel = 2;
    private int _selfDamageAmount = 2;
    private int _extraSelfDamage = 1;

    public override void Apply()
    {
        BattleApp.Instance.ResolveDamage(TotalDamage(Ability.Level), BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Physical);
        // The red floating number is shown before the self damage is applied, and uses the same
        // amount.
        Ui.ShowSct(BattleApp.Instance.CurrentPlayer.View.gameObject, Colors.COLOR_SPLASH_RED, "-" + String.Format(Strings.SCT_HEALTH, TotalSelfDamage(Ability.Level)));
        Actions.SelfDamage(BattleApp.Instance.CurrentPlayer, TotalSelfDamage(Ability.Level));
    }

    public override string DescriptionForLevel(int level)
    {
        return String.Format(Strings.CARD_RECKLESS_STRIKE_DESCRIPTION, TotalDamage(level), TotalSelfDamage(level));
    }

    private int TotalDamage(int level)
    {
        // 6 plus 2 per level; level 2 deals 10.
        return _baseAmount + level * _extraDamagePerLevel;
    }

    private int TotalSelfDamage(int level)
    {
        // 2 plus 1 per level; level 2 costs 4 HP.
        return _selfDamageAmount + level * _extraSelfDamage;
    }
}
