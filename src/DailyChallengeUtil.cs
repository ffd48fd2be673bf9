using System;
using System.Collections.Generic;
using System.Linq;

public class DailyChallengeUtil
{
    /// <summary>
    /// The seed is the yyyyMMdd integer, turned into an OA day number.
    /// </summary>
    public static HeroClass GetDailyHeroClass(int dailySeed = 0)
    {
        // To make all players experience the same daily challenge (same modifiers) but in
        // possibly different timezones, we use the UTC date as a seed for randomness. This
        // function will provide the current seed.
        if (dailySeed == 0)
        {
            dailySeed = GetDailySeed();
        }
        
        var formattedDate = DateTime.ParseExact(dailySeed.ToString(), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);

        List<string> heroClassNames = Enum.GetNames(typeof(HeroClass)).ToList();
        var heroClassCount = heroClassNames.Count;
        var seed = (int)formattedDate.ToOADate();

        // Rounding the seed down to a multiple of the class count makes each block of consecutive
        // days share one shuffle, while shift picks a different position each day, so no class
        // repeats within a block.
        var shift = seed % heroClassCount;

        seed = seed - shift;

        var rng = new System.Random(seed);

        heroClassNames.Shuffle(rng);
        
        var heroClass = (HeroClass)Enum.Parse(typeof(HeroClass), heroClassNames[shift]);
        return heroClass;
    }

    static DateTime now;

    public static int GetDailySeed()
    {
        now = DateTime.UtcNow;
        return Int32.Parse(now.ToString("yyyyMMdd"));
    }

    public static string GetFormattedTimeRemaining()
    {
        var now = DateTime.UtcNow;

        // Time left until UTC midnight; at 23:59 this gives 0 hours and 0 minutes.
        int hoursRemaining = 23 - now.Hour;
        int minutesRemaining = 59 - now.Minute;

        return string.Format(Strings.TIME_REMAINING_FORMAT, hoursRemaining, minutesRemaining);
    }

    public static int GetBonusScore()
    {
        int score = 0;
        Singleton<Session>.Instance.Modifiers.ForEach(mod =>
            {
                score += mod.GetSpecialBonusPoints();
            }
            );
        return score;
    }

    /// A completed challenge exists on disk
    /// If it was a daily challenge AND it was this daily challenge, return the score
    /// Otherwise, return -1
    public static int GetMyScore()
    {
        DailyScore score = Singleton<PersistentData>.Instance.LastDailyScore;
        if (score != null && score.Path.Date == DailyChallengeUtil.GetDailySeed())
        {
            return score.Data.Score;
        }
        return -1;
    }

}
