/*
 * A two-stage bonus. Buff counts the self-damage its carrier takes, and when the carrier next
 * deals attack damage it turns each counted hit into an AngryBuff. Each AngryBuff adds its amount
 * to attack damage and removes itself after the carrier's next attack-damage event. Merging Buffs
 * sums their amounts, and the card's level sets the starting amount at 2, 4 or 6.
 */
using System;

[Serializable]
public class BullHorns : BaseEffect
{
    private int[] _bonusDamageAmount = new int[]{ 2, 4, 6 };

    public override void Apply() {
        BattleApp.Instance.CurrentPlayer.ApplyEffect(new BullHorns.Buff(_bonusDamageAmount[Ability.Level], Ability, this));
    }

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_BULL_HORNS_DESCRIPTION, _bonusDamageAmount[level]);
    }

    public class Buff : BaseEffect
    {
        public int BonusDamageAmount;

        /// <summary>
        /// Counts self-damage events since the last attack damage was dealt. It is reset to 0 once
        /// they are converted.
        /// </summary>
        private int _pendingAngerBuffsToAdd;

        public Buff(int bonusDamageAmount, AbilityData ability, BaseEffect parent) {
            BonusDamageAmount = bonusDamageAmount;
            Ability = ability;
            ParentEffect = parent;
            Duration = 99;
        }

        public override string BuffRepresentation {
            get {
                return BonusDamageAmount.ToString();
            }
        }

        public override string CustomDescription() {
            return string.Format(Strings.CARD_BULL_HORNS_DESCRIPTION, BonusDamageAmount);
        }

        public override string EffectName() {
            return Strings.CARD_BULL_HORNS;
        }

        public override void OnSelfDamageTaken() {
            _pendingAngerBuffsToAdd++;
        }

        /// <summary>
        /// With an amount of 4 and two self-damage hits pending, this applies two AngryBuffs of 4
        /// each.
        /// </summary>
        public override void OnAttackDamageDealt(int damage, DamageType damageType, Unit attacker, Unit defender) {
            for (int i = 0; i < _pendingAngerBuffsToAdd; i++) {
                // The AngryBuff's parent is this buff's parent, the BullHorns effect, not this
                // buff.
                AttachedUnit.ApplyEffect(new BullHorns.AngryBuff(BonusDamageAmount, Ability, ParentEffect));
            }

            _pendingAngerBuffsToAdd = 0;
        }

        /// <summary>
        /// Merging sums the bonus amounts but keeps this buff's own pending count.
        /// </summary>
        public override void Merge(BaseEffect effect) {
            BonusDamageAmount += (effect as BullHorns.Buff).BonusDamageAmount;
        }
    }

    public class AngryBuff : BaseEffect
    {
        public int BonusDamage;

        public AngryBuff(int bonusDamage, AbilityData ability, BaseEffect parent) {
            BonusDamage = bonusDamage;
            Ability = ability;
            ParentEffect = parent;
            Duration = 99;
        }

        public override string EffectName() {
            return Strings.CARD_ANGRY;
        }

        public override string BuffRepresentation {
            get {
                return BonusDamage.ToString();
            }
        }

        public override int BonusAttackDamage() {
            return BonusDamage;
        }

        /// <summary>
        /// Spent after one attack-damage event.
        /// </summary>
        public override void OnAttackDamageDealt(int damage, DamageType damageType, Unit attacker, Unit defender) {
            AttachedUnit.RemoveEffect(this);
        }

        public override string CustomDescription() {
            return string.Format(Strings.CARD_ANGRY_DESCRIPTION, BonusDamage);
        }
    }
}
