/*
 * Deals physical damage that grows each time this card is discarded, and grants block on each such
 * discard. AfterCardDiscarded raises a per-effect counter that TotalDamage reads for both Apply
 * and the in-battle description, and OnAfterBattle clears it.
 */
using System;

[Serializable]
public class BattleStanceEffect : BaseEffect
{
    public int[] _baseDamage = new int[]{ 3, 5, 7 };
    public int[] _damagerPerSkip = new int[]{ 3, 4, 5 };
    public int[] _block = new int[]{ 2, 4, 6 };

    /// <summary>
    /// Counts discards of this card since the last OnAfterBattle reset.
    /// </summary>
    private int _skipCount;

    public override void Apply() {
        BattleApp.Instance.ResolveDamage(TotalDamage(Ability.Level), BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Physical, null);
    }

    public override void AfterCardDiscarded(AbilityData discardedCard) {
        if (discardedCard == Ability) {
            _skipCount++;
            // The block size is taken from the card level: 2, 4 or 6.
            BattleApp.Instance.CurrentPlayer.ApplyEffect(new BlockBuff(_block[Ability.Level], this, Ability));
        }
    }

    public override string DescriptionForLevel(int level) {
        if (BattleApp.Instance != null && BattleApp.Instance.IsBattleGoing) {
            return string.Format(Strings.CARD_BATTLE_STANCE_DESCRIPTION_EMPOWERED, TotalDamage(level), SimpleDescriptionForLevel(level));
        }
        return SimpleDescriptionForLevel(level);
    }

    public string SimpleDescriptionForLevel(int level) {
        return string.Format(Strings.CARD_BATTLE_STANCE_DESCRIPTION, _baseDamage[level], _damagerPerSkip[level], _block[level]);
    }

    public int TotalDamage(int level) {
        // At level 1 after two discards: 5 + 2 * 4 = 13.
        return _baseDamage[level] + _skipCount * _damagerPerSkip[level];
    }

    public override void OnAfterBattle() {
        _skipCount = 0;
    }
}
