/*
 * Physical attack with two damage tables by level; the empowered table is used when the attacker
 * has more current HP than its target.
 */
using System;

[Serializable]
public class Trample : BaseEffect {
    private int[] _damage = new int[] { 4, 6, 8 };
    private int[] _empoweredDamage = new int[] { 7, 10, 13 };

    public override void Apply() {
        // Level indexes the tables, so it must be 0 to 2. A tie uses the normal table: at level 1,
        // 30 HP against 20 deals 10, and 20 against 20 deals 6.
        int damage = BattleApp.Instance.CurrentPlayer.Hp.Current > BattleApp.Instance.CurrentTarget.Hp.Current
            ? _empoweredDamage[Ability.Level] : _damage[Ability.Level];
        BattleApp.Instance.ResolveDamage(damage, BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Physical);
    }

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_TRAMPLE_DESCRIPTION, _damage[level], _empoweredDamage[level]);
    }
}
