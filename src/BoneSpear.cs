/*
 * Deals Dark damage to the current target that rises with the target's enemy minion count. The
 * empowered text shows the live total.
 */
using System;

using UnityEngine;

[Serializable]
public class BoneSpear : BaseEffect
{
    int[] _baseDamage = new int[]{ 3, 6, 8 };
    int[] _damagePerMinion = new int[]{ 1, 1, 2 };

    public override void Apply() {
        BattleApp.Instance.ResolveDamage(TotalDamage, BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Dark, null);
    }

    private int TotalDamage {
        get {
            int damage = _baseDamage[Ability.Level];
            // At level 2 against three enemy minions the damage is 8 + 3 * 2 = 14. It reads
            // Ability.Level, so the empowered total follows the card's level rather than the level
            // argument.
            damage += (BattleApp.Instance.CurrentTarget.EnemyMinionCount * _damagePerMinion[Ability.Level]);
            return damage;
        }
    }

    public override string DescriptionForLevel(int level) {
        if (BattleApp.Instance != null && BattleApp.Instance.IsBattleGoing && _isEmpowered) {
            return string.Format(Strings.CARD_BONE_SPEAR_EMPOWERED_DESCRIPTION, TotalDamage, _baseDamage[level], _damagePerMinion[level]);
        }
        return string.Format(Strings.CARD_BONE_SPEAR_DESCRIPTION, _baseDamage[level], _damagePerMinion[level]);
    }

    /// <summary>
    /// True only during a battle with at least one enemy minion counted. Otherwise the plain text
    /// is shown.
    /// </summary>
    private bool _isEmpowered {
        get {
            return (BattleApp.Instance.CurrentTarget.EnemyMinionCount > 0) && BattleApp.Instance.IsBattleGoing;
        }
    }
}
