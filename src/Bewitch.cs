/*
 * Advances time by one and puts a one-turn debuff on the current target that lowers its Dark
 * resistance by a fraction set by level. The nested Debuff holds that fraction, shows it as a
 * percentage and adds fractions together when merged.
 */
using System;

[Serializable]
public class Bewitch : BaseEffect
{
    /// <summary>
    /// Fractions are indexed by card level 0 to 2, so level 1 gives 0.5, shown as 50%.
    /// </summary>
    private readonly float[] _bonusMultiplier = new float[]{ 0.25f, 0.5f, 0.75f };

    public override void Apply() {
        BattleApp.Instance.AddTime(1);

        BattleApp.Instance.CurrentTarget.ApplyEffect(new Bewitch.Debuff(_bonusMultiplier[Ability.Level], Ability, this));
    }

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_BEWITCH_DESCRIPTION, _bonusMultiplier[level] * 100f);
    }

    public class Debuff : BaseEffect
    {
        public float bonusMultiplier;

        public Debuff(float bonusMultiplier, AbilityData ability, BaseEffect parent) {
            this.bonusMultiplier = bonusMultiplier;
            Ability = ability;
            ParentEffect = parent;
            Duration = 1;
        }

        public override bool IsBuff {
            get {
                return false;
            }
        }

        public override string BuffRepresentation {
            get {
                return bonusMultiplier * 100f + "%";
            }
        }

        /// <summary>
        /// Returns the negated fraction for Dark and 0 for every other type, so only Dark is
        /// changed.
        /// </summary>
        public override float DamageResistance(DamageType damageType) {
            if (damageType == DamageType.Dark) {
                return -bonusMultiplier;
            }
            return 0f;
        }

        public override string CustomDescription() {
            return string.Format(Strings.CARD_BEWITCH_EFFECT, bonusMultiplier * 100f);
        }

        public override string EffectName() {
            return Ability.Title;
        }

        /// <summary>
        /// Merging sums the fractions, so two level-0 debuffs give 0.5 (50%).
        /// </summary>
        public override void Merge(BaseEffect effect) {
            bonusMultiplier += (effect as Bewitch.Debuff).bonusMultiplier;
        }
    }
}
