/*
 * Physical damage that grows with the number of Claw cards in the session's current recap of
 * played cards. The per-Claw bonus and the base both scale with level.
 */
using System;
using System.Linq;

[Serializable]
public class ClawEffect : BaseEffect
{
    private int _baseDamage = 1;
    private int _bonusDamage = 1;
    private int _extraDamagePerLevel = 1;
    private int _extraBonusDamagePerLevel = 2;

    public override void Apply() {
        BattleApp.Instance.ResolveDamage(TotalDamage(Ability.Level), BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Physical, null);
    }

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_CLAW_DESCRIPTION, TotalBaseDamage(level), TotalBonusDamage(level));
    }

    private int TotalBaseDamage(int level) {
        return _baseDamage + _extraDamagePerLevel * level;
    }

    private int TotalBonusDamage(int level) {
        return _bonusDamage + _extraBonusDamagePerLevel * level;
    }

    private int TotalDamage(int level) {
        // At level 1 after two Claws have been played: 2 + 3 * 2 = 8.
        return TotalBaseDamage(level) + (TotalBonusDamage(level) * NumClawsPlayed());
    }

    private int NumClawsPlayed() {
        // Matches by title against the Claw string, so any played card with that title is counted.
        return Singleton<Session>.Instance.CurrentRecap.Played.Where(card => card.Title.Equals(Strings.CARD_CLAW)).Count();
    }
}
