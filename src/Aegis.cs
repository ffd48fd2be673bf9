/*
 * Gives the owner block equal to the number of cards in the owner's AllCards, and lowers the
 * card's cost according to its level.
 */
using System;

[Serializable]
public class Aegis : BaseEffect {

    private readonly int[] _costReduction = new int[]{ 0, 2, 4 };

    public Aegis()
    {
    }

    public override void Apply()
    {
        var blockBuff = new BlockBuff(this.TotalBlock, this, this.Ability);
        Ability.Owner.ApplyEffect(blockBuff);
    }

    public override int CostReduction()
    {
        return this._costReduction[this.Ability.Level];
    }

    public override string DescriptionForLevel(int level)
    {
        if (BattleApp.Instance.IsBattleGoing)
        {
            return string.Format(Strings.CARD_AEGIS_EMPOWERED_DESCRIPTION, this.TotalBlock);
        }

        // Out of battle the text shows 6 minus the level's reduction: level 1 shows 4 and level 2
        // shows 2.
        return string.Format(Strings.CARD_AEGIS_DESCRIPTION, 6 - this._costReduction[level]);
    }

    private int TotalBlock
    {
        get
        {
            return this.Ability.Owner.AllCards.Count;
        }
    }
}
