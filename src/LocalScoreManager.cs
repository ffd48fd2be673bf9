/*
 * Keeps a persisted list of the ten best local scores. Each report adds the score, sorts the list
 * by Score's own ordering and reverses it so the greatest comes first. It then drops the eleventh
 * entry and saves.
 */
using System;
using UnityEngine.SocialPlatforms;

public class LocalScoreManager : Singleton<LocalScoreManager>
{
    private static readonly int MAX_NUM_SCORES = 10;

    public void ReportScore(Score score) {
        PersistentData.Instance.LocalScores.Add(score);
        PersistentData.Instance.LocalScores.Sort();
        PersistentData.Instance.LocalScores.Reverse();
        if (PersistentData.Instance.LocalScores.Count > MAX_NUM_SCORES) {
            // The list holds at most ten entries before each Add, so removing index 10 is enough
            // to return it to ten.
            PersistentData.Instance.LocalScores.RemoveAt(MAX_NUM_SCORES);
        }
        PersistentData.Instance.Save();
    }

}
