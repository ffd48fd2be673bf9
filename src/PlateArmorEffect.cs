/*
 * Equipment effect that puts a PlateArmorBuff on the card's owner. The buff gives damage reduction
 * of 1, 2 or 3 by level, at the cost of 1 less stamina when resting. Merged armor sums its
 * reductions, while the rest penalty stays a flat -1.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[Serializable]
public class PlateArmorEffect : BaseEffect
{
    private int[] _damageReduction = new[] { 1, 2, 3 };

    public override void Apply()
    {
        Ability.Owner.ApplyEffect(new PlateArmorBuff(_damageReduction[Ability.Level], Ability, this));
    }

    public override string DescriptionForLevel(int level)
    {
        return string.Format(Strings.CARD_PLATE_ARMOR_DESCRIPTION, _damageReduction[level]);
    }

    public class PlateArmorBuff : BaseEffect
    {
        private int _damageReduction;
        public PlateArmorBuff(int damageReduction, AbilityData ability, BaseEffect parentEffect)
        {
            _damageReduction = damageReduction;
            Ability = ability;
            ParentEffect = parentEffect;
            Duration = 99;
        }

        public override int BonusStaminaWhenResting
        {
            // Constant, and Merge leaves it alone, so one merged buff keeps it at -1.
            get { return -1; }
        }

        public override int BonusDamageReduction()
        {
            return _damageReduction;
        }

        public override string EffectName()
        {
            return Strings.CARD_PLATE_ARMOR;
        }

        public override string CustomDescription()
        {
            // Reuses the card's description string with the merged reduction.
            return string.Format(Strings.CARD_PLATE_ARMOR_DESCRIPTION, _damageReduction);
        }

        public override string BuffRepresentation
        {
            get { return _damageReduction.ToString(); }
        }

        public override void Merge(BaseEffect effect)
        {
            // e.g. levels 0 and 2 give 1 + 3 = 4 reduction.
            _damageReduction += (effect as PlateArmorBuff)._damageReduction;
        }
    }
}
