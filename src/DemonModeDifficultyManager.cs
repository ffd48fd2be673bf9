/*
 * Answers difficulty questions by comparing thresholds with the session's DifficultyLevel.
 * Features turn on once the level reaches their threshold and stay on above it; the other tuning
 * values are fixed numbers.
 */
using UnityEngine;

public class DemonModeDifficultyManager : Singleton<DemonModeDifficultyManager> {
    public static readonly int DIFFICULTY_DEMONS = 0;
    public static readonly int DIFFICULTY_MORE_HEALTH = 1;
    public static readonly int DIFFICULTY_IMPROVED_DECKS = 2;
    public static readonly int DIFFICULTY_BOSS_BUFFS = 3;
    public static readonly int DIFFICULTY_FINAL_BOSS = 4;

    public static readonly float[] MULTIPLIERS = new float[] {
        1.2f, 1.4f, 1.6f, 1.8f, 2f
    };

    public float EnemyHealthBonus()
    {
        return .3f;
    }

    public float BossHealthBonus()
    {
        return .3f;
    }

    public float FinalBossHealthBonus()
    {
        // Level 4 or above doubles final boss health; level 3 gives 1.
        if (Singleton<Session>.Instance.DifficultyLevel >= DemonModeDifficultyManager.DIFFICULTY_FINAL_BOSS)
        {
            return 2f;
        }

        return 1f;
    }

    public bool DoesLevelingRestoreHealth()
    {
        return false;
    }

    public float BlacksmithAndTempleCostMultiplier()
    {
        return 1f;
    }

    public float DemonPercentage()
    {
        return .75f;
    }

    public bool IsBossBuffEnabled()
    {
        // Boss buffs start at level 3.
        return Singleton<Session>.Instance.DifficultyLevel >= DemonModeDifficultyManager.DIFFICULTY_BOSS_BUFFS;
    }

    public bool ShouldEnhanceEnemyDecks()
    {
        // Enhanced decks start at level 2, so level 3 has both these and boss buffs.
        return Singleton<Session>.Instance.DifficultyLevel >= DemonModeDifficultyManager.DIFFICULTY_IMPROVED_DECKS;
    }
}
