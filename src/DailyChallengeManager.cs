using System;
using System.Linq;
using UnityEngine;

public class DailyChallengeManager : Singleton<DailyChallengeManager>
{

    public int Difficulty;
    public int AltHeroIndex;

    public DailyModifiers.DailyModifier[] Mods;

    // This is useful for testing different player configurations.
    public DailyModifiers.DailyModifier[] ModsDebugOverride = new DailyModifiers.DailyModifier[3];

    public DailyChallengeManager()
    {
        Refresh();
    }

    /// <summary>
    /// A seed of 0 means today's UTC date seed; the same seed always gives the same hero art,
    /// difficulty and mods.
    /// </summary>
    public void Refresh(int dailySeed = 0)
    {
        // To make all players experience the same daily challenge (same modifiers, heroes) but in
        // possibly different time zones, we use the UTC day as a seed for randomness.
        if (dailySeed == 0)
        {
            dailySeed = DailyChallengeUtil.GetDailySeed();
        }

        var heroClass = DailyChallengeUtil.GetDailyHeroClass(dailySeed);
        var primaryRandom = new System.Random(dailySeed);

        // Client picks alt art uses DailyChallengeUtil.GetDailyHeroClass to determine its own available choices
        var availableAltArt = HeroUtil.AvailableArtIndicesForHero(heroClass).ToArray();
        AltHeroIndex = availableAltArt[primaryRandom.Next(availableAltArt.Length)];

        // The upper bound is exclusive, so difficulty ranges from -1 to 4.
        Difficulty = primaryRandom.Next(-1, 5);

        // Generate a full array of Mods so we can easily support Daily Challenge Specific Mods
        Mods = new DailyModifiers.DailyModifier[3];
        
        // One radical mod plus two distinct vanilla mods; VanillaMods needs at least two entries.
        Mods[0] = DailyModifiers.RadicalMods[primaryRandom.Next(DailyModifiers.RadicalMods.Length)];
        var vanillaMods = DailyModifiers.VanillaMods.ToList();
        vanillaMods.Shuffle(primaryRandom);
        Mods[1] = vanillaMods[0];
        Mods[2] = vanillaMods[1];


        // Any debug override with a non-empty Id replaces the mod in that slot.
        for (int i = 0; i < 3; i++)
        {
            if (!String.IsNullOrEmpty(ModsDebugOverride[i].Id))
            {
                Mods[i] = ModsDebugOverride[i];
            }
        }
    }


}
