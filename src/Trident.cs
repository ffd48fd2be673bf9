/*
 * A card that gives its owner a lasting Buff with bonus damage taken from a per-level table. The
 * nested Buff watches the owner's plays, its draws and the end of each turn to decide when the
 * bonus applies. Repeated grants merge by adding their bonuses together. The bonus reaches attacks
 * through BonusAttackDamage, which returns it only while the Buff is armed.
 */
using System;

[Serializable]
public class Trident : BaseEffect {
    private int[] _bonusDamage = new int[] { 2, 3, 4 };

    public override void Apply() {
        Ability.Owner.ApplyEffect(new Buff(_bonusDamage[Ability.Level], Ability, this));
    }

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_TRIDENT_DESCRIPTION, _bonusDamage[level]);
    }

    /// <summary>
    /// Lasting buff. Playing a 3-stamina attack arms the bonus for that card's hits, which resolve
    /// after the play; the next draw or the end of the turn disarms it.
    /// </summary>
    [Serializable]
    public class Buff : BaseEffect {
        public int BonusDamage;
        private bool _isArmed;

        public Buff(int bonusDamage, AbilityData ability, BaseEffect parentEffect) {
            BonusDamage = bonusDamage;
            Ability = ability;
            ParentEffect = parentEffect;
            Duration = 99;
        }

        public override void AfterCardPlayed(AbilityData data) {
            // Cards played by the other unit leave the flag unchanged.
            if (BattleApp.Instance.CurrentPlayer == AttachedUnit) {
                // Every play by the owner sets the flag again, so a later card that is not a
                // 3-stamina damaging attack disarms it.
                _isArmed = data.CostType == CostType.Stamina && data.Cost == 3 && data.DamageType != DamageType.None;
            }
        }

        public override void OnCardDrawn(AbilityData data) {
            _isArmed = false;
        }

        public override void AfterTurn() {
            // The buff disarms first, and then the base turn-end step still runs.
            _isArmed = false;
            base.AfterTurn();
        }

        /// <summary>
        /// At level 2 this gives 4 while armed and 0 otherwise.
        /// </summary>
        public override int BonusAttackDamage() => _isArmed ? BonusDamage : 0;

        public override string EffectName() => Strings.CARD_TRIDENT;

        public override string CustomDescription() => string.Format(Strings.CARD_TRIDENT_DESCRIPTION, BonusDamage);

        public override string BuffRepresentation => BonusDamage.ToString();

        public override void Merge(BaseEffect effect) {
            // Grants of 2 and 3 leave one buff worth 5. The incoming effect must be a Buff for the
            // cast to succeed.
            BonusDamage += (effect as Buff).BonusDamage;
        }
    }
}
