/*
 * Gives the owner a lasting buff that puts bleeding on the current target whenever a dealt hit
 * does 4 or more damage. Recasting merges into the existing buff and sums the bleed amounts.
 */
using System;
using UnityEngine;

[Serializable]
public class Mace : BaseEffect
{
	private int[] _bleedAmount = new[] { 1, 2, 3 };

	public override void Apply()
	{
        Ability.Owner.ApplyEffect(new Buff(_bleedAmount[Ability.Level], Ability, this));
	}

	public override string DescriptionForLevel(int level)
	{
		return string.Format(Strings.CARD_MACE_DESCRIPTION, _bleedAmount[level]);
	}

    private class Buff : BaseEffect
    {
        public int BleedAmount;

        public Buff(int bleedAmount, AbilityData ability, BaseEffect parentEffect)
        {
            BleedAmount = bleedAmount;
            Ability = ability;
            ParentEffect = parentEffect;
            Duration = 99;
        }

        public override string BuffRepresentation
        {
            get
            {
                return BleedAmount.ToString();
            }
        }

        public override string CustomDescription()
        {
            return string.Format(Strings.CARD_MACE_DESCRIPTION, BleedAmount);
        }

        public override string EffectName()
        {
            return Strings.CARD_MACE;
        }

        public override void OnAttackDamageDealt(int damage, DamageType damageType, Unit attacker, Unit defender)
        {
            // The threshold is fixed at 4 regardless of level; only the bleed amount scales.
            if (damage >= 4)
            {
                // A missing target is reported to Crashlytics and the bleed is skipped, so
                // ApplyEffect is never called on null.
                if (BattleApp.Instance.CurrentTarget == null)
                {
                    Fabric.Crashlytics.Crashlytics.RecordCustomException("null target", "target was null whne trying to apply mace buff", "none");
                    return;
                }
                // A target already at 0 HP gets no bleed.
                if (BattleApp.Instance.CurrentTarget.Hp.Current == 0)
                {
                    return;
                }
                BattleApp.Instance.CurrentTarget.ApplyEffect(new BleedBuff(BleedAmount, this, Ability));
            }
        }

        public override void Merge(BaseEffect effect)
        {
            // Merging a level 0 and a level 2 cast gives 1 + 3 = 4 bleed per trigger.
            BleedAmount += (effect as Buff).BleedAmount;
        }
    }
}
