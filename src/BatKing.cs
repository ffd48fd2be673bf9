/*
 * Gives the card owner a Buff that heals the holder each time its opponent draws a curse card. The
 * heal amount is set by the card level, and merged Buffs add their amounts.
 */
using System;

[Serializable]
public class BatKing : BaseEffect
{
    /// <summary>
    /// Heal per curse drawn, by level; level 0 heals 2.
    /// </summary>
    private readonly int[] _healPerCurse = new[]{ 2, 3, 4 };

    public BatKing()
    {
    }

    public override void Apply()
    {
        this.Ability.Owner.ApplyEffect(new Buff(this._healPerCurse[this.Ability.Level], this.Ability, this));
    }

    public override string DescriptionForLevel(int level)
    {
        return string.Format(Strings.CARD_BAT_KING_DESCRIPTION, this._healPerCurse[level]);
    }

    [Serializable]
    public class Buff : BaseEffect
    {
        private int HealAmount;

        public Buff(int healAmount, AbilityData ability, BaseEffect parentEffect)
            : base()
        {
            this.HealAmount = healAmount;
            this.Ability = ability;
            this.ParentEffect = parentEffect;
            this.Duration = 99;
        }

        public override string BuffRepresentation
        {
            get
            {
                return this.HealAmount.ToString();
            }
        }

        public override string EffectName()
        {
            return this.Ability.Title;
        }

        public override void Merge(BaseEffect effect)
        {
            // Amounts add, so 2 and 4 give 6 per curse; Duration stays at 99.
            this.HealAmount += (effect as Buff).HealAmount;
        }

        /// <summary>
        /// The heal goes to CurrentTarget, the holder, while its opponent draws. A drawn card that
        /// already left (destroyed when drawn) comes as null.
        /// </summary>
        public override void OnOpponentDrewCard(AbilityData data)
        {
            // Cards that are not curses are ignored.
            if (data != null && data.Effect is CurseEffect)
            {
                Actions.Heal(BattleApp.Instance.CurrentTarget, this.HealAmount);
            }
        }
    }
}
