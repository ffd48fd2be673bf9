/*
 * Puts bleed on the current target equal to 2 + level, so level 2 applies 4. The description uses
 * the same formula.
 */
using System;

[Serializable]
public class BiteEffect : BaseEffect
{
    public override void Apply() {
        BattleApp.Instance.CurrentTarget.ApplyEffect(new BleedBuff(TotalBleed(Ability.Level), this, Ability));
    }

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_BITE_DESCRIPTION, TotalBleed(level));
    }

    private int TotalBleed(int level) {
        return _baseBleed + _bleedPerLevel * level;
    }

    private int _baseBleed = 2;
    private int _bleedPerLevel = 1;
}
