/// <summary>
/// Closes a journey that has ended in victory or defeat: achievements, scores, gems earned, the
/// daily score, and the save is erased.
/// </summary>
public class PostGameUtil {
    public static void FinishSession() {
        var session = Session.Instance;

        if (session.FinalBossDefeated > 0) {
            var social = SocialManager.Instance;
            // Class win keys match the HeroClass names.
            social.CurrentSocial.NotifyAchievementCompleted(social.CurrentConfig.GetAchievementId(session.Hero.HeroClass.ToString()));
        }

        ScoreReporter.ReportScore();

        if (session.IsDaily) {
            DailyScores.ReportScore();
        }

        PersistentData.Instance.UpdateGems(Stats.GemsEarned());
        PersistentData.Instance.Save();

        // Flagged as well, so a save written after this point is still dropped by the menu.
        session.FlagDeletion = true;
        session.Erase();
    }
}
