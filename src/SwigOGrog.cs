/*
 * Playing the card heals the current player at once and puts a Drunk effect on the card's owner.
 * Drunk tracks whether the holder's latest play was physical. While armed, it adds its bonus to
 * the holder's hits, and each physical hit the holder deals also damages the holder.
 */
using System;

[Serializable]
public class SwigOGrog : BaseEffect {
    /// <summary>
    /// The three tables share the index Ability.Level: level 1 heals 6, adds 3 damage and costs 2
    /// health per physical hit.
    /// </summary>
    private int[] _heal = new int[] { 4, 6, 8 };
    private int[] _bonusDamage = new int[] { 2, 3, 4 };
    private int[] _selfDamage = new int[] { 2, 2, 2 };

    public override void Apply() {
        Actions.Heal(BattleApp.Instance.CurrentPlayer, _heal[Ability.Level]);
        Ability.Owner.ApplyEffect(new Drunk(_bonusDamage[Ability.Level], _selfDamage[Ability.Level], Ability, this));
    }

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_SWIGOGROG_DESCRIPTION, _heal[level], _bonusDamage[level], _selfDamage[level]);
    }

    /// <summary>
    /// Playing a physical card arms the bonus for that card's hits, which resolve after the play;
    /// each such hit also damages the holder. The next draw or the end of the turn disarms it.
    /// </summary>
    [Serializable]
    public class Drunk : BaseEffect {
        public int BonusDamage;
        public int SelfDamage;
        /// <summary>
        /// Set only when the holder plays a card, and cleared on a draw or at the end of the turn;
        /// hits never change it.
        /// </summary>
        private bool _isArmed;

        public Drunk(int bonusDamage, int selfDamage, AbilityData ability, BaseEffect parentEffect) {
            BonusDamage = bonusDamage;
            SelfDamage = selfDamage;
            Ability = ability;
            ParentEffect = parentEffect;
            Duration = 1;
        }

        /// <summary>
        /// Basic attacks count as physical for both the bonus and the self-damage.
        /// </summary>
        private static bool IsPhysical(DamageType damageType) {
            return damageType == DamageType.Physical || damageType == DamageType.Basic;
        }

        public override void AfterCardPlayed(AbilityData data) {
            // Only plays made on the holder's turn change the state. A non-physical play by the
            // holder disarms it.
            if (BattleApp.Instance.CurrentPlayer == AttachedUnit) {
                _isArmed = IsPhysical(data.DamageType);
            }
        }

        public override void OnCardDrawn(AbilityData data) {
            _isArmed = false;
        }

        public override void AfterTurn() {
            _isArmed = false;
            // The flag is cleared first, then the inherited end-of-turn handling still runs.
            base.AfterTurn();
        }

        public override int BonusAttackDamage() => _isArmed ? BonusDamage : 0;

        /// <summary>
        /// Each qualifying hit costs SelfDamage, so a card landing two physical hits at level 0
        /// costs the holder 4.
        /// </summary>
        public override void OnAttackDamageDealt(int damage, DamageType damageType, Unit attacker, Unit defender) {
            if (_isArmed && IsPhysical(damageType)) {
                Actions.SelfDamage(AttachedUnit, SelfDamage);
            }
        }

        public override string EffectName() => Strings.CARD_DRUNK;

        public override string CustomDescription() => string.Format(Strings.CARD_DRUNK_DESCRIPTION, BonusDamage, SelfDamage);

        public override string BuffRepresentation => BonusDamage.ToString();

        public override void Merge(BaseEffect effect) {
            // Both amounts add: a second level-0 swig makes it +4 damage and 4 self-damage per
            // hit.
            BonusDamage += (effect as Drunk).BonusDamage;
            SelfDamage += (effect as Drunk).SelfDamage;
        }
    }
}
