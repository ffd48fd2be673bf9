/*
 * Equipment effect that puts a Buff on the card's owner. The Buff raises bonus max stamina by 1, 2
 * or 3 and rest stamina by 0, 1 or 2, and the card also grants 4, 6 or 8 stamina at once. The Buff
 * pushes its amount into the stamina's bonus max on attach and on merge, and zeroes it on removal.
 * Merged boots sum both amounts.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[Serializable]
public class PirateBoots : BaseEffect
{
    private int[] _maxStamina = new[] { 1, 2, 3 };
    private int[] _equipStamina = new[] { 4, 6, 8 };
    private int[] _restStamina = new[] { 0, 1, 2 };

    public override void Apply()
    {
        Ability.Owner.ApplyEffect(new Buff(_maxStamina[Ability.Level], _restStamina[Ability.Level], Ability, this));
        Ability.Owner.Stamina.Update(_equipStamina[Ability.Level]);
    }

    public override string DescriptionForLevel(int level)
    {
        // Level 0 has no rest bonus, so it uses the shorter text without that value.
        if (level == 0)
        {
            return string.Format(Strings.CARD_PIRATE_BOOTS_DESCRIPTION, _maxStamina[level], _equipStamina[level]);
        } else
        {
            return string.Format(Strings.CARD_PIRATE_BOOTS_SUPER_DESCRIPTION, _maxStamina[level], _restStamina[level], _equipStamina[level]);
        }
    }

    public class Buff : BaseEffect
    {
        public int StaminaAmount;
        public int RestAmount;

        public Buff(int staminaAmount, int restAmount, AbilityData ability, BaseEffect parent)
        {
            StaminaAmount = staminaAmount;
            RestAmount = restAmount;
            Ability = ability;
            ParentEffect = parent;
            Duration = 99;
        }

        public override int BonusStaminaWhenResting
        {
            get { return RestAmount; }
        }

        public override string BuffRepresentation => StaminaAmount.ToString();

        public override string CustomDescription()
        {
            // Same split as the card's description, but keyed on the merged rest amount rather
            // than a level.
            if (RestAmount == 0)
            {
                return string.Format(Strings.CARD_PIRATE_BOOTS_BUFF_DESCRIPTION, StaminaAmount);
            } else
            {
                return string.Format(Strings.CARD_PIRATE_BOOTS_BUFF_SUPER_DESCRIPTION, StaminaAmount, RestAmount);
            }
        }

        public override int MaxStaminaBonus
        {
            get
            {
                return StaminaAmount;
            }
        }

        public override void OnRemoval()
        {
            // Zeroing first makes UpdateMax clear the bonus max, and makes MaxStaminaBonus report
            // 0 afterwards.
            StaminaAmount = 0;
            UpdateMax();
        }

        private void UpdateMax()
        {
            AttachedUnit.Stamina.UpdateBonusMax(StaminaAmount);
        }

        public override void OnAttachToUnit()
        {
            UpdateMax();
        }

        public override string EffectName()
        {
            return Strings.CARD_PIRATE_BOOTS;
        }

        public override void Merge(BaseEffect effect)
        {
            StaminaAmount += (effect as Buff).StaminaAmount;
            RestAmount += (effect as Buff).RestAmount;
            // e.g. level 1 merged with level 2 gives 2 + 3 = 5 stamina and 1 + 2 = 3 rest, then
            // the new total is pushed to the stat.
            UpdateMax();
        }
    }
}
