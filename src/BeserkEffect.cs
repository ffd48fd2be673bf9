/*
 * Gives the card's owner a stacking bonus-damage buff of 2 + level, so level 2 grants 4. The
 * description uses the same formula.
 */
using System;

[Serializable]
public class BeserkEffect : BaseEffect
{
    public override void Apply() {
        Ability.Owner.ApplyEffect(new BeserkBuff(TotalBonusDamage(Ability.Level), this, Ability));
    }

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_BESERK_DESCRIPTION, TotalBonusDamage(level));
    }

    private int TotalBonusDamage(int level) {
        return _damageBonus + _damageBonusPerLevel * level;
    }

    private int _damageBonus = 2;
    private int _damageBonusPerLevel = 1;
}
