/*
 * Puts a lasting trap on the card owner. Apply adds a Buff whose poison strength comes from the
 * card level. The Buff counts cards the other side plays and poisons whoever plays more than three
 * in one turn. Merging Buffs adds their poison levels.
 */
using System;

[System.Serializable]
public class AcidTrap : BaseEffect {

    /// <summary>
    /// Indexed by Ability.Level, so the valid levels are 0 to 2; level 1 gives poison 2.
    /// </summary>
    private int[] _poisonLevel = new int[]{ 1, 2, 3 };

    public AcidTrap()
    {
    }

    public override void Apply()
    {
        this.Ability.Owner.ApplyEffect(new Buff(this._poisonLevel[this.Ability.Level], this.Ability, this));
    }

    public override string DescriptionForLevel(int level)
    {
        return string.Format(Strings.CARD_ACID_TRAP_DESCRIPTION, this._poisonLevel[level]);
    }

    public class Buff : BaseEffect
    {
        public int PoisonLevel;
        private int _cardsPlayedThisTurn;

        public Buff(int poisonLevel, AbilityData ability, BaseEffect parent)
            : base()
        {
            this.PoisonLevel = poisonLevel;
            this.Ability = ability;
            this.ParentEffect = parent;
            this.Duration = 99;
        }

        /// <summary>
        /// Resets the count without calling the base, so the inherited start-of-turn flag stays
        /// unset and AfterTurn never lowers the Duration of 99.
        /// </summary>
        public override void BeforeTurn()
        {
            this._cardsPlayedThisTurn = 0;
        }

        public override void AfterCardPlayed(AbilityData data)
        {
            // Only cards played while the holder is not the current player are counted.
            if (BattleApp.Instance.CurrentPlayer != this.AttachedUnit)
            {
                this._cardsPlayedThisTurn++;
                // The fourth card in a turn poisons the current player, and so does each later
                // card; a fifth card poisons a second time.
                if (this._cardsPlayedThisTurn > 3)
                {
					FMODUnity.RuntimeManager.PlayOneShot(Sounds.COMBAT_SELF_DAMAGE); 
                    BattleApp.Instance.CurrentPlayer.ApplyEffect(new PoisonedEffect(this.PoisonLevel, this, this.Ability));
                }
            }
        }

        public override string BuffRepresentation
        {
            get
            {
                return this.PoisonLevel.ToString();
            }
        }

        public override string EffectName()
        {
            return Strings.CARD_ACID_TRAP;
        }

        public override void Merge(BaseEffect effect)
        {
            // Poison levels add, so 1 and 3 give 4. Duration is not summed, unlike the base merge.
            this.PoisonLevel += (effect as Buff).PoisonLevel;
        }
    }
}
