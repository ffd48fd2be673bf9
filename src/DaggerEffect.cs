/*
 * Applying the card gives its owner a DaggerBuff that adds stamina whenever a drawn card's title
 * equals the Slash title string. Merged buffs sum their bonuses.
 */
using System;
using UnityEngine;

[Serializable] public class DaggerEffect : BaseEffect
{
    private readonly int[] _bonusStamina = new[] { 1, 2, 3 };

    public DaggerEffect()
    {
    }

    public override void Apply()
    {
        // At level 2 every matching draw grants 3 stamina.
        Ability.Owner.ApplyEffect(new DaggerBuff(_bonusStamina[Ability.Level], Ability, this));
    }
    public override string DescriptionForLevel(int level)
    {
        return string.Format(Strings.CARD_DAGGER_DESCRIPTION, _bonusStamina[level]);
    }

    public class DaggerBuff : BaseEffect
    {
        public int BonusStamina;

        public DaggerBuff(int bonusStamina, AbilityData ability, BaseEffect parentEffect)
        {
            BonusStamina = bonusStamina;
            Ability = ability;
            ParentEffect = parentEffect;
            Duration = 99;
        }

        public override void OnCardDrawn(AbilityData data)
        {
            // Only an exact title match triggers, so the check depends on card titles, not on
            // effect types.
            if (data.Title.Equals(Strings.CARD_SLASH))
            {
                AttachedUnit.Stamina.Update(BonusStamina);
                // Shows the gain as white floating text over the holder.
                Ui.ShowSct(AttachedUnit.View.gameObject, Color.white, "+" + BonusStamina);
            }
        }

        public override string EffectName() => Strings.CARD_DAGGER;
        public override string BuffRepresentation => BonusStamina.ToString();

        public override string CustomDescription() => string.Format(Strings.CARD_DAGGER_DESCRIPTION, BonusStamina);
        public override void Merge(BaseEffect effect)
        {
            // Two level 0 daggers merged give 1 + 1 = 2 stamina per Slash draw.
            BonusStamina += (effect as DaggerEffect.DaggerBuff).BonusStamina;
        }
    }
}
