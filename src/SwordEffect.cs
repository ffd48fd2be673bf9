/*
 * Playing the card puts a Buff on its owner whose bonus, taken from a per-level table, is returned
 * from BonusAttackDamage for the holder's hits. Repeated plays merge into one larger bonus.
 */
using System;

[Serializable]
public class SwordEffect : BaseEffect {
    /// <summary>
    /// Indexed by Ability.Level: levels 0 to 2 give +1, +2 and +3.
    /// </summary>
    private int[] _bonusDamage = new int[] { 1, 2, 3 };

    public override void Apply() {
        Ability.Owner.ApplyEffect(new Buff(_bonusDamage[Ability.Level], Ability, this));
    }

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_SWORD_DESCRIPTION, _bonusDamage[level]);
    }

    /// <summary>
    /// Lasting buff adding its bonus to every hit its holder deals.
    /// </summary>
    [Serializable]
    public class Buff : BaseEffect {
        public int BonusDamage;

        public Buff(int bonusDamage, AbilityData ability, BaseEffect parentEffect) {
            BonusDamage = bonusDamage;
            Ability = ability;
            ParentEffect = parentEffect;
            // A duration of 99 is what keeps this buff lasting.
            Duration = 99;
        }

        public override int BonusAttackDamage() => BonusDamage;

        public override string EffectName() => Strings.CARD_SWORD;

        public override string CustomDescription() => string.Format(Strings.CARD_SWORD_DESCRIPTION, BonusDamage);

        public override string BuffRepresentation => BonusDamage.ToString();

        public override void Merge(BaseEffect effect) {
            // Bonuses add on merge, so two level-2 plays give +6.
            BonusDamage += (effect as Buff).BonusDamage;
        }
    }
}
