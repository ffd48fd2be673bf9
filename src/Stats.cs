/*
 * Holds the balancing numbers: static lookup tables indexed by level, and formulas for gems, boss
 * level, temple, upgrade and shop prices, which read Session state, the difficulty multiplier and
 * active modifiers. Table lookups don't check bounds, so callers must pass in-range indexes; only
 * ShopGoldCostForCardLevel catches a bad index. UpdateDifficultyLevelForClass is the one method
 * that writes: it stores a clamped difficulty for the class and saves it.
 */
using System.Linq;
using UnityEngine;


public class Stats {
	public static readonly int NEW_HERO_GEM_COST = 2000;
	
	public static readonly float PERCENT_HEALTH_FOR_REST = .2f;
	public static readonly float PERCENT_HEALTH_FOR_FLEE = .2f;

	public static readonly int STAMINA_FOR_DISCARD = 4;
	public static readonly int MAX_CARD_LEVEL = 2;

	public static readonly int[] LOW_DAMAGE_PROGRESSION = new int[] {2, 3, 4, 6, 8};
	public static readonly int[] MED_DAMAGE_PROGRESSION = new int[] {3, 5, 7, 10, 13};
	public static readonly int[] HIGH_DAMAGE_PROGRESSION = new int[] {4, 6, 10, 15, 20};

	public static readonly int GEMS_PER_MONSTER = 3;
	public static readonly int GEMS_PER_BOSS = 25;
	public static readonly int GEMS_PER_FINAL_BOSS = 60;
	public static readonly int GOLD_PER_GEM = 3;

	public static readonly int GEM_UNLOCK_COST = 100;

	/// <summary>
	/// Example: 10 monsters, 1 boss, no final boss, 20 gold, not a daily run: 30 + 25 + 0 + 6 = 61
	/// gems before the multiplier. Gold is divided with integer division.
	/// </summary>
	public static int GemsEarned() {
		var gemsEarned = GEMS_PER_MONSTER * Session.Instance.MonstersDefeated +
						 GEMS_PER_BOSS * Session.Instance.BossesDefeated + 
						 GEMS_PER_FINAL_BOSS * Session.Instance.FinalBossDefeated + 
						 (Session.Instance.IsDaily ? DailyChallengeUtil.GetBonusScore() : 0) +
						 Session.Instance.Gold / GOLD_PER_GEM;
		// A difficulty of -1, the lowest value UpdateDifficultyLevelForClass stores, skips the
		// multiplier. Other values index MULTIPLIERS.
		if (Session.Instance.DifficultyLevel >= 0) {
			gemsEarned = (int) (gemsEarned * DemonModeDifficultyManager.MULTIPLIERS[Session.Instance.DifficultyLevel]);
		}
		return gemsEarned;
	}

	/// <summary>
	/// Floors past 2 get level 0.
	/// </summary>
	public static int BossLevelForFloor(int floor) {
		switch (floor) {
			case 0 :
				return 3;
			case 1 :
				return 7;
			case 2 :
				return 9;

			default :
				return 0;
		}
	}

	public static int GoldCostForTemple() {
		// Cost by temples already used: 0 uses costs 0, 1 costs 5, 2 costs 15, and 3 or more are
		// capped at 25. The result is then scaled by the difficulty multiplier and truncated.
		var baseCost = Session.Instance.TemplesUsed == 0 ? 0 : Mathf.Min(25, 5 + (Session.Instance.TemplesUsed - 1) * 10);
		var cost = (int) (baseCost * Singleton<DemonModeDifficultyManager>.Instance.BlacksmithAndTempleCostMultiplier());
		return cost;
	}

	public static int GoldCostForCardLevel(int level) {
		// Valid levels are 0 to 2.
		var costs = new int[] {10, 15, 20};
		return (int) (costs[level] * Singleton<DemonModeDifficultyManager>.Instance.BlacksmithAndTempleCostMultiplier());
	}

	public static int ShopGoldCostForCardLevel(int level) {
		try {
			var costs = new int[] {3, 6, 10};
			var cost = costs[level];
			// Each modifier adjusts the cost returned by the one before it.
			Session.Instance.Modifiers.ForEach(mod => {
				cost = mod.ModifyShopCardCost(cost);
			});
			return cost;
		} catch (System.Exception) {
			Debug.LogError("Shouldn't have out of range level here");
			return 0;
		}
		
	}

	public static int GoldRewardForMonsterKill(int level) {
		var rewards = new int[] {2, 3, 4, 5, 6, 8, 10, 12, 14, 16};
		return rewards[level];
	}

	public static int GoldForSellingCard(int level) {
		var rewards = new int[] {2, 4, 8, 14, 30};
		return rewards[level];
	}
	
	public static int BaseHeroHpForLevel(int level) {
		// Negative levels are clamped to 0, but indexes above 9 are not guarded.
		level = Mathf.Max(0, level);
		var health = new int[] {10, 13, 16, 20, 25, 31, 38, 45, 52, 60};
		return health[level];
	}

	public static int BaseHeroStaminaForLevel(int level) {
		level = Mathf.Max(0, level);
		var rewards = new int[] {8, 8, 9, 9, 10, 11, 12, 12, 14, 14};
		return rewards[level];
	}

	public static int BaseHeroSpeedForLevel(int level) {
		level = Mathf.Max(0, level);
		var rewards = new int[] {3, 3, 4, 4, 4, 4, 5, 5, 5, 5};
		return rewards[level];
	}

	public static int BaseHpForLevel(int level) {
		var health = new int[] {5, 8, 12, 16, 20, 26, 32, 38, 48, 60};
		return health[level];
	}

	public static int BaseStaminaForLevel(int level) {
		var rewards = new int[] {5, 7, 8, 9, 9, 10, 11, 12, 12, 12};
		return rewards[level];
	}

	public static int BaseSpeedForLevel(int level) {
		var rewards = new int[] {2, 2, 3, 3, 3, 4, 4, 4, 4, 4};
		return rewards[level];
	}
	
	/// <summary>
	/// Valid levels are 0 to 11. Reset uses level 1 (2 XP) as the first cap.
	/// </summary>
	public static int XpForLevel(int level) {
		var xpForLevel = new int[] {0, 2, 4, 8, 13, 20, 25, 30, 36, 45, 60, 75};
		return xpForLevel[level];
	}

	public static int CardsToUpgradeForMonsterLevel(int monsterLevel) {
		var cardUpgradeCounts = new int[] {0, 1, 1, 1, 2, 2, 2, 3, 3, 4};
		return cardUpgradeCounts[monsterLevel];
	}

	public static void UpdateDifficultyLevelForClass(HeroClass heroClass, int delta) {
		// The result is clamped to the range -1 to 5 before it is stored in the class's own field.
		var level = Mathf.Max(-1, Data.Instance.DifficultyAvailableToCurrentClass(heroClass) + delta);
		level = Mathf.Min(5, level);
		switch (heroClass) {
			case HeroClass.warrior:
				PersistentData.Instance.WarriorDifficulty = level;
				break;
			case HeroClass.mage:
				PersistentData.Instance.MageDifficulty = level;
				break;
			case HeroClass.priest :
				PersistentData.Instance.PriestDifficulty = level;
				break;
			case HeroClass.necromancer:
				PersistentData.Instance.NecromancerDifficulty = level;
				break;
			case HeroClass.rogue:
				PersistentData.Instance.RogueDifficulty = level;
				break;
			default:
				throw new System.NotImplementedException ("No difficulty mapping assigned for " + heroClass.ToString ());
		}
		// The id-to-difficulty map is rebuilt before saving so it matches the field just written.
		PersistentData.Instance.BuildHeroIdToDifficultyMap ();
		PersistentData.Instance.Save();
	}

}
