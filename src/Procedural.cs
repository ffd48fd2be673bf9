/*
 * Builds the random content of a run: level-up reward cards, potions, treasure and shop cards,
 * boon choices, monster picks and the full encounter deck for a floor. Every random choice goes
 * through Session.Instance.Rng or a Gashapon ticket draw, and most results depend on Session state
 * such as CurrentFloor, Gold, hero HP and owned cards. Active Session modifiers get the last word
 * on the stat reward card, shop prices and the finished encounter deck. Card levels for any
 * generated ability come from ChooseCardLevelForTreasure, so floor and tier set how strong the
 * cards are.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using Fabric.Crashlytics;

public class Procedural
{
	
	/// <summary>
	/// Passing -1 uses the hero's real level. Even levels give stat cards and odd levels give
	/// ability cards, so level 4 gives stat cards and level 3 gives ability cards.
	/// </summary>
	public static List<RewardCard> GenerateLevelUpRewards(int forceRewardForLevel = -1, bool usePureRandomForCardSelection = false) {
		int heroLevel = forceRewardForLevel != -1 ? forceRewardForLevel : Session.Instance.Hero.Level;
		if (heroLevel % 2 == 0) {
			return GenerateStatRewardCards();
		}
		return GenerateAbilityRewardCards(usePureRandomForCardSelection);
	}

	public static AbilityData GenerateRandomPotion() {
		var potionName = Data.PotionNames[Session.Instance.Rng.Next(Data.PotionNames.Count)];
		var ability = AbilityFactory.AbilityWithName(potionName);
		return ability;
	}

	/// <summary>
	/// Returns two cards: a +5 HP card, which a modifier may replace, and a free-upgrade card.
	/// </summary>
	static List<RewardCard> GenerateStatRewardCards() {
		var rewards = new List<RewardCard>();
		var healthReward = new RewardStatBonus();
		healthReward.Amount = 5;
		healthReward.StatType = StatType.Hp;
		healthReward.Title = Strings.PLUS_HEALTH;
		healthReward.SpritePath = Sprites.HEALTH;
		healthReward.ColorSplash = Colors.COLOR_SPLASH_RED;
		healthReward.TooltipText = Strings.STAT_BUFF_HEALTH;
		
		RewardStatBonus overrideCard = null;
		// Every modifier is asked in list order, so the last one that returns a card decides the
		// override.
		Session.Instance.Modifiers.ForEach(mod => {
			if (mod.GetStatRewardCard() != null) {
				overrideCard = mod.GetStatRewardCard();
			}
		});
		healthReward = overrideCard == null ? healthReward : overrideCard;

		rewards.Add(healthReward);
		var upgradeReward = new RewardFreeUpgrade();
		upgradeReward.Title = Strings.ENCOUNTER_FREE_UPGRADE_TITLE;
		upgradeReward.TooltipText = Strings.FREE_UPGRADE_INFO;
		upgradeReward.ColorSplash = Colors.COLOR_SPLASH_PURPLE;
		upgradeReward.SpritePath = Sprites.ENCOUNTER_BLACKSMITH;
		rewards.Add(upgradeReward);
		return rewards;
	}

	/// <summary>
	/// The pure-random branch allows cards the hero already owns. It only rerolls the second card
	/// until its Identifier differs from the first.
	/// </summary>
	static List<RewardCard> GenerateAbilityRewardCards(bool _usePureRandomForCardSelection = false) {
		var rewards = new List<RewardCard>();
		if (_usePureRandomForCardSelection) {
			var ability1 = GenerateTreasure();
			rewards.Add(new RewardAbilityCard(ability1));

			AbilityData ability2;
			do {
				ability2 = GenerateTreasure();
			} while(ability2.Identifier == ability1.Identifier);
			rewards.Add(new RewardAbilityCard(ability2));
			return rewards;
		}

		// This filter keeps only tickets for cards the hero does not own yet.
		var lootGashapon = new FantasyGashapon().Load(Session.Instance.CurrentFloor, GameData.Instance.LootTableForCurrentHero(),
			((id) => {
				var ownsCard = false;
				foreach (AbilityData card in Session.Instance.Hero.AllCards) {
					if (card.Identifier.Equals(id)) {
						ownsCard = true;
						break;
					}
				}
				return !ownsCard;
			})
		);
		// This filter does the opposite and keeps only owned cards, so the first reward can be a
		// copy of a card already in the deck.
		var redoCardGashapon = new FantasyGashapon().Load(Session.Instance.CurrentFloor, GameData.Instance.LootTableForCurrentHero(),
			((id) => {
				var ownsCard = false;
				foreach (AbilityData card in Session.Instance.Hero.AllCards) {
					if (card.Identifier.Equals(id)) {
						ownsCard = true;
						break;
					}
				}
				Debug.Log("does " + id + " existing in deck?" + ownsCard);
				return ownsCard;
			})
		);

		var ticket = redoCardGashapon.Draw();

		// A null draw falls back to an unowned card. All of that card's tickets are then removed,
		// so the second draw below cannot offer the same card again.
		if (ticket == null) {
			ticket = lootGashapon.Draw();
			lootGashapon.RemoveAllTicketsWithId(ticket.Id);
		}
		var ability = AbilityFactory.AbilityWithName(ticket.Id);
		ability.Level = ChooseCardLevelForTreasure(ability);
		ability.Owner = Session.Instance.Hero;
		rewards.Add(new RewardAbilityCard(ability));

		// The second reward always comes from the unowned pool.
		ability = AbilityFactory.AbilityWithName(lootGashapon.Draw().Id);
		ability.Level = ChooseCardLevelForTreasure(ability);
		ability.Owner = Session.Instance.Hero;
		rewards.Add(new RewardAbilityCard(ability));

		return rewards;
	}

	/// <summary>
	/// The deck order (Upgrade, Temple, Potion, Shop, Treasure, Training) sets the replacement
	/// priority. Types already offered are struck from it. So are unusable types: Potion at full
	/// HP, and Temple, Shop or Upgrade when gold is too low. Unusable boons are also removed from
	/// the list, which is then refilled to two from the front of the deck. Example: offered
	/// [Potion, Shop] at full HP with enough gold leaves a deck of Upgrade, Temple, Treasure,
	/// Training, so Upgrade replaces Potion.
	/// </summary>
	public static void ReplaceBoonsIfNecessary(List<EncounterCard> boons) {
		var boonTierDeck = new List<string> {typeof(UpgradeEncounter).ToString(), typeof(TempleEncounter).ToString(), typeof(PotionEncounter).ToString(), typeof(ShopEncounter).ToString(), typeof(TreasureEncounter).ToString(), typeof(TrainingEncounter).ToString()};
		
		var boonsToRemove = new List<EncounterCard>();
		for (int i = 0; i < boons.Count; i++) {
			if (boons[i] is PotionEncounter) {
				boonTierDeck.Remove(typeof(PotionEncounter).ToString());
			} else if (boons[i] is TempleEncounter) {
				boonTierDeck.Remove(typeof(TempleEncounter).ToString());
			} else if (boons[i] is UpgradeEncounter) {
				boonTierDeck.Remove(typeof(UpgradeEncounter).ToString());
			} else if (boons[i] is ShopEncounter) {
				boonTierDeck.Remove(typeof(ShopEncounter).ToString());
			} else if (boons[i] is TreasureEncounter) {
				boonTierDeck.Remove(typeof(TreasureEncounter).ToString());
			}

			if (Session.Instance.Hero.Hp.IsMax) {
				if (boons[i] is PotionEncounter) {
					boonsToRemove.Add(boons[i]);
				}

				boonTierDeck.Remove(typeof(PotionEncounter).ToString());
			}
			if (Stats.GoldCostForTemple() > Session.Instance.Gold) {
				if (boons[i] is TempleEncounter) {
					boonsToRemove.Add(boons[i]);
				}
				boonTierDeck.Remove(typeof(TempleEncounter).ToString());
			}
			if (Stats.ShopGoldCostForCardLevel(Session.Instance.CurrentFloor) > Session.Instance.Gold) {
				if (boons[i] is ShopEncounter) {
					boonsToRemove.Add(boons[i]);
				}
				boonTierDeck.Remove(typeof(ShopEncounter).ToString());
			}
			if (Session.Instance.Gold < Stats.GoldCostForCardLevel(0)) {
				if (boons[i] is UpgradeEncounter) {
					boonsToRemove.Add(boons[i]);
				}
				boonTierDeck.Remove(typeof(UpgradeEncounter).ToString());
			}
		}

		// Removal happens after the loop because the loop above indexes into boons.
		foreach (var boonToRemove in boonsToRemove) {
			boons.Remove(boonToRemove);
		}

		var boonsAddedCount = 0;
		while (boons.Count < 2) {
			var replacement = (EncounterCard)Activator.CreateInstance(Type.GetType(boonTierDeck[boonsAddedCount++]));
			boons.Add(replacement);
		}
	}

	
	/// <summary>
	/// Five equally weighted tickets, with Training absent. Draws repeat until the second card's
	/// type differs from the first, so the two boons are always of different types.
	/// </summary>
	public static List<EncounterCard> GenerateTwoUniqueBoons() {
		var boons = new List<EncounterCard>();
		var gash = new Gashapon();
		gash.AddTicket(typeof(PotionEncounter).Name, 1);
		gash.AddTicket(typeof(ShopEncounter).Name, 1);
		gash.AddTicket(typeof(UpgradeEncounter).Name, 1);
		gash.AddTicket(typeof(TempleEncounter).Name, 1);
		gash.AddTicket(typeof(TreasureEncounter).Name, 1);
		while (boons.Count < 2) {
			var ticket = gash.Draw(); 
			// Type.GetType receives only the short class Name, so it resolves types by that name
			// alone.
			var boonCard = (EncounterCard)Activator.CreateInstance(Type.GetType(ticket.Id));
			if (boons.Count == 0) {
				boons.Add(boonCard);
			} else {
				if (boons[0].GetType() != boonCard.GetType()) {
					boons.Add(boonCard);
				}
			}
		}

		return boons;
	}

	/// <summary>
	/// A null filter applies no ownership check, so owned cards can come up. If the ability lookup
	/// throws, the error is reported to Crashlytics and logged, and the method returns null.
	/// </summary>
	public static AbilityData GenerateTreasure() {
		Gashapon gash = new FantasyGashapon().Load(Session.Instance.CurrentFloor, GameData.Instance.LootTableForCurrentHero(),
			null
		);
		var ticket = gash.Draw();

		try {
			var card = AbilityFactory.AbilityWithName(ticket.Id);
			card.Level = ChooseCardLevelForTreasure(card);
			card.Owner = Session.Instance.Hero;
			return card;
		} catch (Exception e) {
			Crashlytics.RecordCustomException(
				"Couldn't find ability",
				"Ability was " + ticket.Id,
				e.StackTrace);

			MonoBehaviour.print(e.Message);
			MonoBehaviour.print("Couldn't find ability with ticket name : " + ticket.Id);
			return null;
		}
	}

	/// <summary>
	/// Unlike GenerateTreasure, this sets no Owner and only logs on failure. It still returns null
	/// if the lookup throws.
	/// </summary>
	public static AbilityData GenerateShopInventory() {
		Gashapon gash = new FantasyGashapon().Load(Session.Instance.CurrentFloor, GameData.Instance.LootTableForCurrentHero(),
			null);
		var ticket = gash.Draw();

		try {
			var card = AbilityFactory.AbilityWithName(ticket.Id);
			card.Level = ChooseCardLevelForTreasure(card);
			return card;
		} catch (Exception) {
			MonoBehaviour.print("Couldn't find ability with ticket name : " + ticket.Id);
			return null;
		}
	}

	/// <summary>
	/// Cards that can't be upgraded stay at level 0. Otherwise the level is the floor minus the
	/// card's tier, for example floor 2 and tier 1 give level 1.
	/// </summary>
	public static int ChooseCardLevelForTreasure(AbilityData card) {
		if (!card.CanBeUpgraded) {
			return 0;
		}

		return Session.Instance.CurrentFloor - card.Tier;
	}

	public static MonsterEncounter GenerateMonsterEncounter(Biome biome, int level) {
		var rng = Session.Instance.Rng;
		
		var monsterEncounter = new MonsterEncounter();
		monsterEncounter.MonsterLevel = level;
		var possibleMonsters = MonsterNamesForLevel(biome, level);
		// In hard mode, half the time the pool is narrowed to demons only, and otherwise all biome
		// monsters stay. Outside hard mode, demons are always excluded.
		if (Session.Instance.IsHardMode) {
			if (rng.Next(2) == 1) {
				possibleMonsters = possibleMonsters.Where(monsterName => GameData.Instance.MonsterDataForId(monsterName).IsDemon).ToArray();
			}
		} else {
			possibleMonsters = possibleMonsters.Where(monsterName => !GameData.Instance.MonsterDataForId(monsterName).IsDemon).ToArray();
		}
		monsterEncounter.MonsterName = possibleMonsters[rng.Next(possibleMonsters.Length)];
		return monsterEncounter;
	}

	/// <summary>
	/// The level argument is not used. Every monster id of the biome is returned.
	/// </summary>
	static string[] MonsterNamesForLevel(Biome biome, int level) {
		var monsters = biome.MonsterIds;
		return monsters.ToArray();
	}

	/// <summary>
	/// Builds the floor's deck in stages: nine monster fights, then five boons, then two decisions,
	/// then the boss, then either a biome choice or the final boss, and finally a pass through
	/// every modifier.
	/// </summary>
	public static List<EncounterCard> SetupEncountersForFloor(int floor) {
		var rng = Session.Instance.Rng;
		var encounters = new List<EncounterCard>();
		// On floor 1 the base is 3. The five later fights are levels 5,5,5,6,6 shuffled. Two 4s
		// and then two 3s are put in front, giving 3,3,4,4 followed by the shuffled five.
		var baseLevel = floor * 3;
		var enemyLevels = new List<int>();
		Enumerable.Range(0, 3).ToList().ForEach(o => {
			enemyLevels.Add(baseLevel + 2);
		});
		Enumerable.Range(0, 2).ToList().ForEach(o => {
			enemyLevels.Add(baseLevel + 3);
		});

		enemyLevels.Shuffle(rng);
		Enumerable.Range(0, 2).ToList().ForEach(o => {
			enemyLevels.Insert(0, baseLevel + 1);
		});
		Enumerable.Range(0, 2).ToList().ForEach(o => {
			enemyLevels.Insert(0, baseLevel);
		});

		foreach (var level in enemyLevels) {
			encounters.Add(GenerateMonsterEncounter(Session.Instance.CurrentBiome, level));
		}

		// Each boon goes 2 or 3 slots past the previous one, starting from index 2. If that passes
		// the end of the deck, placement wraps back to index 3.
		var insertionIndex = 2;
		for (int i = 0; i < 5; i++) {
			insertionIndex += 2 + rng.Next(2);
			if (insertionIndex >= encounters.Count) {
				Debug.Log ("restarting from the beginning");
				insertionIndex = 3;
			}
			encounters.Insert(insertionIndex, new BoonEncounter());
		}

		for (int i = 0; i < 2; i++) {
			// rng.Next(Count - 2) returns 0 to Count-3, so each decision lands between index 2 and
			// the current last index. The first two entries are never displaced.
			int decisionIndex = 2 + rng.Next(encounters.Count - 2);
			encounters.Insert(decisionIndex, new DecisionEncounter());
		}

		var bossId = Session.Instance.CurrentBiome.BossIds[0];
		var bossEncounter = new BossEncounter();
		bossEncounter.MonsterName = bossId;
		bossEncounter.MonsterLevel = Stats.BossLevelForFloor(floor);
		encounters.Add(bossEncounter);
		// This checks the session's CurrentFloor, not the floor argument. Floor 0 ends with a
		// biome choice for the next floor, and later floors end with the lich final boss.
		if (Session.Instance.CurrentFloor < 1) {
			BiomeSelectionEvent biomeSelect = new BiomeSelectionEvent(floor + 1);
			encounters.Add(biomeSelect);
		} else {
			var finalBossEncounter = new FinalBossEncounter();
			finalBossEncounter.MonsterName = "lich";
			encounters.Add(finalBossEncounter);
		}
		
		// Each modifier receives the deck returned by the one before it, so their order matters.
		Session.Instance.Modifiers.ForEach(mod => {
			encounters = mod.ModifyEncounterDeck(encounters, floor);
		});

		return encounters;
	}
}
