/*
 * Gives the current player block equal to a base set by level, plus a bonus for each of the
 * player's cards that summons minions.
 */
using System;
using System.Linq;

[Serializable]
public class BoneArmor : BaseEffect
{
    int[] _baseArmor = new int[]{ 2, 4, 6 };
    int[] _bonusArmor = new int[]{ 1, 1, 2 };

    public override void Apply() {
        BattleApp.Instance.CurrentPlayer.ApplyEffect(new BlockBuff(TotalBlock, this, Ability));
    }

    private int TotalBlock {
        get {
            int block = _baseArmor[Ability.Level];
            // Counts across the current player's AllCards. At level 1 with two minion cards the
            // block is 4 + 1 * 2 = 6.
            int numMinionCards = BattleApp.Instance.CurrentPlayer.AllCards.Where(card => card.DoesSummonMinions).Count();
            block += _bonusArmor[Ability.Level] * numMinionCards;

            return block;
        }
    }

    public override string DescriptionForLevel(int level) {
        // Outside a battle (no live battle app) the plain description shows.
        if (BattleApp.Instance != null && BattleApp.Instance.IsBattleGoing) {
            return string.Format(Strings.CARD_BONE_ARMOR_DESCRIPTION_EMPOWERED, TotalBlock, _baseArmor[level], _bonusArmor[level]);
        }
        return string.Format(Strings.CARD_BONE_ARMOR_DESCRIPTION, _baseArmor[level], _bonusArmor[level]);
    }
}
