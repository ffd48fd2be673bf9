/*
 * Reports a finished non-daily run to the platform leaderboard and to the local top-ten list. It
 * also decodes leaderboard entries back into Score objects. The leaderboard value packs three
 * fields into decimal digits: a leading 1, six digits of gems earned and one digit for the hero
 * class. DecodeScore reads that layout back and falls back to a fixed default entry when the value
 * does not fit it.
 */
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class ScoreReporter {
	public ScoreReporter() {}
    public static void ReportScore() {
        // not supporting daily challenges yet.
        if (Session.Instance.IsDaily) {
            return;
        }

        string userId = string.Empty;

        //#1: version
        userId += "1";

        //#2-#7: score (0-999,999)
        var points = Stats.GemsEarned();
        // D6 zero-pads to six digits. For example, 4250 gems and hero class 2 give "1" + "004250"
        // + "2", which is 10042502.
        string score = string.Format("{0}", points.ToString("D6"));
        userId += score;

        //#8: hero
        userId += ((int)Session.Instance.Hero.HeroClass).ToString();

        LogView.Instance.LogMessage("Reporting score " + userId);
        SocialManager.Instance.CurrentSocial.ReportScore(Int32.Parse(userId), SocialManager.Instance.CurrentConfig.LeaderboardId);

        // The local entry keeps the raw gem count and has no user ID.
        var localScore = new Score(null, points);
        localScore.HeroClass = Session.Instance.CurrentClass;
        LocalScoreManager.Instance.ReportScore(localScore);
    }

    public static Score DecodeScore(IScore score) {
        var ret = new Score(score.userID, 0);
        String raw = score.value.ToString();
        // A value longer than eight digits cannot come from this layout, so the default entry is
        // returned.
        if (raw.Length > 8) {
            return DefaultScoreIfEncodingIsBad(score);
        }
        var rawScore = raw.Substring(1,6);
        var rawHero = raw.Substring(7,1);
        if (Int32.Parse(rawHero) < 0 || Int32.Parse(rawHero) > 4) {
            return DefaultScoreIfEncodingIsBad(score);
        } else {
            // For example, 10042502 decodes to score 4250 and hero class 2.
            ret.value = Int32.Parse(rawScore);
            ret.HeroClass = (HeroClass) Int32.Parse(rawHero);
            return ret;
        }
    }

    /// <summary>
    /// The fallback keeps the user ID but uses a fixed value of 123, the warrior class and rank 0.
    /// </summary>
    private static Score DefaultScoreIfEncodingIsBad(IScore score) {
        return new Score(score.userID, 123) {
            HeroClass = HeroClass.warrior,
            rank = 0
        };
    }
}
