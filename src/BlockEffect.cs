/*
 * Gives the current player block of 3 + 2 per level and advances time by one. At level 2 the block
 * is 3 + 4 = 7.
 */
using System;

[Serializable]
public class BlockEffect : BaseEffect
{
    public int BaseBlockAmount = 3;
    public int BonusPerLevel = 2;

    public override void Apply() {
        // block logic
        BlockBuff buff = new BlockBuff(TotalBlockAmount(Ability.Level), this, Ability);
        BattleApp.Instance.CurrentPlayer.ApplyEffect(buff);
        BattleApp.Instance.AddTime(1);
    }

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_BLOCK_DESCRIPTION, TotalBlockAmount(level));
    }

    private int TotalBlockAmount(int level) {
        return BaseBlockAmount + (BonusPerLevel * level);
    }
}
