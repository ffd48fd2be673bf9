using System;

[Serializable]
public class Tombstone : BaseEffect {
    private int[] _damage = new int[] { 4, 6, 8 };

    public override void Apply() {
        Ability.Owner.ApplyEffect(new Buff(_damage[Ability.Level], Ability, this));
    }

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_TOMBSTONE_DESCRIPTION, _damage[level]);
    }

    /// <summary>
    /// Lasting buff: when the opponent's draw takes the last card of its deck, the opponent takes
    /// shadow damage.
    /// </summary>
    [Serializable]
    public class Buff : BaseEffect {
        public int Damage;

        public Buff(int damage, AbilityData ability, BaseEffect parentEffect) {
            Damage = damage;
            Ability = ability;
            ParentEffect = parentEffect;
            Duration = 99;
        }

        public override void OnOpponentDrewCard(AbilityData data) {
            // The opponent is the unit drawing, so it is the current player.
            Unit opponent = BattleApp.Instance.CurrentPlayer;
            if (opponent.Deck.Cards.Count == 0) {
                opponent.TakeDamage(Damage, DamageType.Dark);
            }
        }

        public override string EffectName() => Strings.CARD_TOMBSTONE;

        public override string CustomDescription() => string.Format(Strings.CARD_TOMBSTONE_DESCRIPTION, Damage);

        public override string BuffRepresentation => Damage.ToString();

        public override void Merge(BaseEffect effect) {
            Damage += (effect as Buff).Damage;
        }
    }
}
