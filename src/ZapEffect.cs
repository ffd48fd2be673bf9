using System;

[Serializable]
public class ZapEffect : BaseEffect {
    private int[] _damagePerCharge = new int[] { 1, 2, 3 };

    /// <summary>
    /// Counts the charges the spell holds as it is played: level 0 with 2 of 3 charges deals 2, with
    /// all 3 it deals 6.
    /// </summary>
    public override void Apply() {
        Spell spell = Ability as Spell;
        int damage = _damagePerCharge[Ability.Level] * spell.Charges.Current;
        if (spell.Charges.IsMax) {
            damage *= 2;
        }
        BattleApp.Instance.ResolveDamage(damage, BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Wind);
    }

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_ZAP_DESCRIPTION, _damagePerCharge[level]);
    }
}
