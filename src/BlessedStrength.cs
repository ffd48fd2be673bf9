/*
 * Acts when drawn rather than when played: it advances time, gives its owner an attack-damage
 * bonus and queues its own destruction. The nested Buff holds the bonus, sums amounts on Merge and
 * removes itself after the carrier next deals attack damage.
 */
using System;

[Serializable]
public class BlessedStrength : BaseEffect
{
    /// <summary>
    /// Not scaled by level, so the description shows this same value at every level.
    /// </summary>
    public int DamageBonus;

    public override void OnDrawn() {
        DisableInteraction();
        BattleApp.Instance.AddTime(1);
        Ability.Owner.ApplyEffect(new Buff(DamageBonus, Ability, this));
        Timeline.Instance.QueueAction(new DestroyCardWhenDrawnTask());
    }

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_BLESSED_STRENGTH_DESCRIPTION, DamageBonus);
    }

    [Serializable]
    public class Buff : BaseEffect
    {
        private int DamageBonus;

        public Buff(int damageBonus, AbilityData ability, BaseEffect parentEffect) {
            DamageBonus = damageBonus;
            Ability = ability;
            ParentEffect = parentEffect;
            Duration = 99;
        }

        public override int BonusAttackDamage() {
            return DamageBonus;
        }

        public override string BuffRepresentation {
            get {
                return DamageBonus.ToString();
            }
        }

        public override string CustomDescription() {
            return string.Format(Strings.CARD_BLESSED_STRENGTH_BUFF_DESCRIPTION, DamageBonus);
        }

        public override string EffectName() {
            return Ability.Title;
        }

        public override void Merge(BaseEffect effect) {
            DamageBonus += (effect as BlessedStrength.Buff).DamageBonus;
        }

        /// <summary>
        /// Removed after the first attack damage it is notified of, so all merged amounts are spent
        /// together on that one event.
        /// </summary>
        public override void OnAttackDamageDealt(int damage, DamageType damageType, Unit attacker, Unit defender) {
            AttachedUnit.RemoveEffect(this);
        }
    }
}
