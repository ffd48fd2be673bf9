/*
 * Playing the card puts a Buff on its owner. While it lasts, any damage above zero that the holder
 * receives grants it stamina, and the damage passes through unchanged.
 */
using System;

[Serializable]
public class TauntEffect : BaseEffect {
    /// <summary>
    /// Indexed by Ability.Level: levels 0 to 2 give 1, 2 or 3 stamina per hit.
    /// </summary>
    private int[] _stamina = new int[] { 1, 2, 3 };

    public override void Apply() {
        Ability.Owner.ApplyEffect(new Buff(_stamina[Ability.Level], Ability, this));
    }

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_TAUNT_DESCRIPTION, _stamina[level]);
    }

    /// <summary>
    /// Until the end of the holder's next turn, each hit that gets through gives it stamina.
    /// </summary>
    [Serializable]
    public class Buff : BaseEffect {
        public int Stamina;

        public Buff(int stamina, AbilityData ability, BaseEffect parentEffect) {
            Stamina = stamina;
            Ability = ability;
            ParentEffect = parentEffect;
            Duration = 1;
        }

        /// <summary>
        /// Only damage above zero counts, so a hit already brought down to 0 gives no stamina; the
        /// amount is returned as received.
        /// </summary>
        public override int ProcessDamageReceived(int damageReceived) {
            if (damageReceived > 0) {
                Actions.UpdateStamina(AttachedUnit, Stamina);
            }
            return damageReceived;
        }

        public override string EffectName() => Strings.CARD_TAUNT;

        public override string CustomDescription() => string.Format(Strings.CARD_TAUNT_DESCRIPTION, Stamina);

        public override string BuffRepresentation => Stamina.ToString();

        public override void Merge(BaseEffect effect) {
            // Merging adds, so two level-1 taunts give 4 stamina per hit.
            Stamina += (effect as Buff).Stamina;
        }
    }
}
