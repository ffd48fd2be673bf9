/*
 * Gives the current player a lasting buff that poisons the battle's current target on the first
 * non-spell attack of each turn. Casting it again merges into the existing buff and adds the
 * poison amounts together.
 */
using System;
using UnityEngine;
using FMODUnity;

[Serializable]
public class Kris : BaseEffect
{
    private int[] _poisonAmount = new[] { 2, 3, 4 };

    public override void Apply()
    {
        BattleApp.Instance.CurrentPlayer.ApplyEffect(new Buff(_poisonAmount[Ability.Level], Ability, this));
    }

    public override string DescriptionForLevel(int level)
    {
        return string.Format(Strings.CARD_KRIS_DESCRIPTION, _poisonAmount[level]);
    }

    public class Buff : BaseEffect
    {
        public int PoisonAmount;
        /// <summary>
        /// Set on the first trigger and cleared in AfterTurn, which limits the poison to once per
        /// turn no matter how many attacks land.
        /// </summary>
        private bool _hasAppliedThisTurn;

        public Buff(int poisonAmount, AbilityData ability, BaseEffect parentEffect)
        {
            PoisonAmount = poisonAmount;
            Ability = ability;
            ParentEffect = parentEffect;
            Duration = 99;
        }

        /// <summary>
        /// Spell cards never trigger the poison, and the attacker argument is not checked here.
        /// </summary>
        public override void OnAttackTarget(Unit attacker, Unit defender, AbilityData card)
        {
            if (!(card is Spell) && !_hasAppliedThisTurn)
            {
                _hasAppliedThisTurn = true;
                // The poison goes to BattleApp's current target, not the defender argument, and is
                // parented to this buff.
                BattleApp.Instance.CurrentTarget.ApplyEffect(new PoisonedEffect(PoisonAmount, this, Ability));
                RuntimeManager.PlayOneShot(Sounds.COMBAT_DEBUFF_NO_DAMAGE);
            }
        }

        public override void AfterTurn()
        {
            _hasAppliedThisTurn = false;
        }

        public override string BuffRepresentation
        {
            get
            {
                return PoisonAmount.ToString();
            }
        }

        public override string CustomDescription()
        {
            return string.Format(Strings.CARD_KRIS_DESCRIPTION, PoisonAmount);
        }

        public override string EffectName()
        {
            return Strings.CARD_KRIS;
        }

        public override void Merge(BaseEffect effect)
        {
            // Merging sums poison, so casts of 2 and then 3 give 5 per trigger.
            PoisonAmount += (effect as Buff).PoisonAmount;
        }
    }
}
