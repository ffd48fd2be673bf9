/*
 * Physical attack whose damage drops by 2 for each basic attack card played this turn, counted
 * from the session's recap. Outside a battle, or when there is no recap, the description shows
 * only the base damage.
 */
using System;
using System.Linq;

[Serializable]
public class VeteranStrike : BaseEffect {
    private int[] _baseDamage = new int[] { 6, 8, 10 };
    private int _penaltyPerAttack = 2;

    public override void Apply() {
        BattleApp.Instance.ResolveDamage(TotalDamage(Ability.Level), BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Physical);
    }

    public override string DescriptionForLevel(int level) {
        // TotalDamage reads the recap, so the live figure is shown only while a battle is running
        // and a recap exists.
        if (BattleApp.Instance != null && BattleApp.Instance.IsBattleGoing && Session.Instance.CurrentRecap != null) {
            return string.Format(Strings.CARD_VETERAN_STRIKE_DESCRIPTION, TotalDamage(level), _baseDamage[level]);
        }
        return string.Format(Strings.CARD_VETERAN_STRIKE_DESCRIPTION_OOB, _baseDamage[level]);
    }

    /// <summary>
    /// Counts the basic 'Attack' cards in this turn's recap: level 1 after two of them gives
    /// 8 - 2 * 2 = 4, never below 0.
    /// </summary>
    public int TotalDamage(int level) {
        // Cards are matched by title against the basic attack's string, so every played card with
        // that title counts.
        int attacksPlayed = Session.Instance.CurrentRecap.Played.Where(card => card.Title.Equals(Strings.CARD_SLASH)).Count();
        return Math.Max(0, _baseDamage[level] - _penaltyPerAttack * attacksPlayed);
    }
}
