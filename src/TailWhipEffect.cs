/*
 * Playing the card resolves physical damage from the current player to the current target. It then
 * puts a Debuff on that target, which lowers the target's attack damage by returning a negative
 * BonusAttackDamage.
 */
using System;

[Serializable]
public class TailWhipEffect : BaseEffect {
    /// <summary>
    /// Both tables use Ability.Level: level 2 deals 7 damage and takes 3 off the target's attack
    /// damage.
    /// </summary>
    private int[] _damage = new int[] { 3, 5, 7 };
    private int[] _damageReduction = new int[] { 1, 2, 3 };

    public override void Apply() {
        BattleApp.Instance.ResolveDamage(_damage[Ability.Level], BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Physical);
        // The debuff goes on the same CurrentTarget, after its damage has been resolved.
        BattleApp.Instance.CurrentTarget.ApplyEffect(new Debuff(_damageReduction[Ability.Level], Ability, this));
    }

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_TAIL_WHIP_DESCRIPTION, _damage[level], _damageReduction[level]);
    }

    /// <summary>
    /// Lowers the holder's damage until the end of its next turn.
    /// </summary>
    [Serializable]
    public class Debuff : BaseEffect {
        public int Amount;

        public Debuff(int amount, AbilityData ability, BaseEffect parentEffect) {
            Amount = amount;
            Ability = ability;
            ParentEffect = parentEffect;
            // A duration of 1 limits it to the holder's next turn.
            Duration = 1;
        }

        public override bool IsBuff => false;

        /// <summary>
        /// The reduction is expressed as a negative attack bonus.
        /// </summary>
        public override int BonusAttackDamage() => -Amount;

        public override string EffectName() => Strings.CARD_TAIL_WHIP;

        public override string BuffRepresentation => Amount.ToString();

        public override void Merge(BaseEffect effect) {
            // Stacked whips add up, so two level-0 debuffs take 2 off the holder's damage.
            Amount += (effect as Debuff).Amount;
        }
    }
}
