/*
 * Builds the side-quest decisions as `DecisionData` objects, one per public parameterless static
 * factory. Each decision carries the text for its view and left/right callbacks that change the
 * hero, the session or the encounter list, then dismiss the view. Some also have a `BeginAction`
 * that rewrites the props from current state before display. `AllDecisionQuestNames` finds the
 * factories by reflection, `LookupByName` calls one by name and stamps its Id, and `ValidQuests`
 * caches one instance of each and filters them against the session's pool, the current floor and
 * the exclusion flag. Redux decisions are reached only by being inserted into the encounter list
 * by name.
 */
using System;
using DG.Tweening;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using FMODUnity;
using Fabric.Crashlytics;

public class DecisionLookup
{
	/// <summary>
	/// Filled once, on the first `ValidQuests` call, with one instance per factory; null until
	/// then, so `AllDecisions` returns null before that call.
	/// </summary>
	private static List<DecisionData> _allDecisions;

	public static List<DecisionData> AllDecisions
	{
		get
		{
			return _allDecisions;
		}
	}

	/// <summary>
	/// Excluded from the random pool, so it appears only when added by name.
	/// </summary>
	public static DecisionData DemonMode()
	{
		return new DecisionData()
		{
			ShouldExclude = true,
			Props = new DecisionView.DecisionProps()
			{
				Text = Strings.DEMON_MODE_TEXT,
				Title = Strings.DEMON_MODE_TITLE,
				LeftTooltipText = Strings.DEMON_MODE_LEFT,
				RightTooltipText = Strings.DEMON_MODE_RIGHT,
				Card = new SimpleIconCard()
				{
					Title = Strings.CHOOSE_ONE,
					ColorSplash = Colors.ABILITY_SHADOW,
					SpritePath = Sprites.CARD_RITUAL
				}
			},
			LaunchAction = view =>
			{
				// The tutorial speech plays at most once per save, because the flag is persisted.
				if (Singleton<PersistentData>.Instance.HasSeenDemonModeTutorial)
				{
					return;
				}

				// TUTORIAL - talk about the party losing
				Singleton<PersistentData>.Instance.HasSeenDemonModeTutorial = true;
				// Saving before queueing keeps the flag set even if the speech is interrupted.
				Singleton<PersistentData>.Instance.Save();
				Timeline.Instance.QueueAction(
					new ShowSpeechTask(
							Strings.TUTORIAL_DEMON_PARTY_NOSUB,
							Strings.TUTORIAL_DEMON_PARTY_NOSUB0,
							null,
							null,
							"bouncingArrow"
						)
						.AddMessage(
							Strings.TUTORIAL_DEMON_PARTY_NOSUB,
							Strings.TUTORIAL_DEMON_PARTY_NOSUB1,
							null,
							null,
							true,
							"bouncingArrow"
						)
						.AddMessage(
							Strings.TUTORIAL_DEMON_PARTY_NOSUB,
							Strings.TUTORIAL_DEMON_PARTY_NOSUB2,
							null,
							null,
							true,
							"bouncingArrow"
						)
						.AddMessage(
							Strings.TUTORIAL_DEMON_PARTY_NOSUB,
							Strings.TUTORIAL_DEMON_PARTY_NOSUB3,
							null,
							null,
							true,
							"bouncingArrow"
						)
				);
			},
			LeftAction = view =>
			{
				view.Dismiss();
			},
			RightAction = view =>
			{
				// Accepting sets hard mode at difficulty 0 and puts a difficulty selection
				// encounter at the front of the encounter list.
				Singleton<Session>.Instance.IsHardMode = true;
				Singleton<Session>.Instance.DifficultyLevel = 0;
				Singleton<Session>.Instance.Encounters.InsertCard(0, new DifficultySelectionEncounter());
				view.Dismiss();
			},
		};
	}

	public static DecisionData KrumitTheFrail()
	{
		return new DecisionData
		{
			Props = new DecisionView.DecisionProps
			{
				Text = Strings.KRUMIT_THE_FRAIL_TEXT,
				Title = Strings.KRUMIT_THE_FRAIL_TITLE,
				LeftTooltipText = Strings.KRUMIT_THE_FRAIL_LEFT,
				RightTooltipText = Strings.KRUMIT_THE_FRAIL_RIGHT,
				Card = new SimpleIconCard()
				{
					Title = Strings.CHOOSE_ONE,
					ColorSplash = Colors.ABILITY_ICE,
					SpritePath = Sprites.CARD_KRUMIT
				}
			},
			LeftAction = view =>
			{
				view.Dismiss();
			},
			RightAction = view =>
			{
				// The card from the factory is added to the deck and is also the object animated
				// into it, so both refer to the same instance.
				var krumit = AbilityFactory.AbilityWithName("Krumit");
				Singleton<Session>.Instance.Hero.Deck.AddCard(krumit);

				// Schedules the follow-up three slots before the end, clamped at 0. For example,
				// `TotalCount` 5 gives index 2, and `TotalCount` 2 gives index 0.
				Singleton<Session>.Instance.Encounters.InsertCard(Math.Max(0, Singleton<Session>.Instance.Encounters.TotalCount - 3), new DecisionEncounter("KrumitTheFrailRedux"));
				Timeline.Instance.QueueAction(new AddSingleCardIntoDeckTask(BattleApp.Instance.CurrentEncounterAnchor, Singleton<Session>.Instance.Hero.View.gameObject, krumit));
				view.Dismiss();
			},
		};
	}

	/// <summary>
	/// Excluded from the pool; it is reached through the `DecisionEncounter` that `KrumitTheFrail`
	/// inserts. Both actions and `BeginAction` look up the first card whose title equals
	/// `CARD_KRUMIT` among all the hero's cards.
	/// </summary>
	public static DecisionData KrumitTheFrailRedux()
	{
		return new DecisionData
		{
			ShouldExclude = true,
			Props = new DecisionView.DecisionProps
			{
				Text = Strings.KRUMIT_THE_FRAIL_REDUX_TEXT,
				Title = Strings.KRUMIT_THE_FRAIL_REDUX_TITLE,
				LeftTooltipText = Strings.KRUMIT_THE_FRAIL_REDUX_LEFT,
				RightTooltipText = Strings.KRUMIT_THE_FRAIL_REDUX_RIGHT,
				Card = new SimpleIconCard()
				{
					Title = Strings.CHOOSE_ONE,
					ColorSplash = Colors.ABILITY_EQUIPMENT,
					SpritePath = Sprites.CARD_KRUMITS_SIGNET_RING
				}
			},
			LeftAction = view =>
			{
				AbilityData krumit = null;
				foreach (AbilityData card in Singleton<Session>.Instance.Hero.AllCards)
				{
                    if (card.Title.Equals(Strings.CARD_KRUMIT))
					{
						krumit = card;
						break;
					}
				}

				// If the hero no longer holds Krumit, refusing still costs something: HP drops to
				// 1 instead.
				if (krumit != null)
				{
					Singleton<Session>.Instance.Hero.RemoveCard(krumit);
				}
				else
				{
					RuntimeManager.PlayOneShot(Sounds.COMBAT_SELF_DAMAGE);
					Singleton<Session>.Instance.Hero.Hp.Set(1);
				}

				view.Dismiss();
			},
			RightAction = view =>
			{
				AbilityData krumit = null;
				foreach (AbilityData card in Singleton<Session>.Instance.Hero.AllCards)
				{
                    if (card.Title.Equals(Strings.CARD_KRUMIT))
					{
						krumit = card;
						break;
					}
				}

				// Trading Krumit in removes him and adds the signet ring, with the hero set as
				// owner. Without Krumit, the result is the same HP-to-1 penalty as the left
				// option.
				if (krumit != null)
				{
					Singleton<Session>.Instance.Hero.RemoveCard(krumit);

					var ring = AbilityFactory.AbilityWithName("KrumitsSignetRing");
					ring.Owner = Singleton<Session>.Instance.Hero;
                    Singleton<Session>.Instance.Hero.Deck.AddCard(ring);
					Timeline.Instance.QueueAction(new AddSingleCardIntoDeckTask(BattleApp.Instance.CurrentEncounterAnchor, Singleton<Session>.Instance.Hero.View.gameObject, ring));
				}
				else
				{
					RuntimeManager.PlayOneShot(Sounds.COMBAT_SELF_DAMAGE);
					Singleton<Session>.Instance.Hero.Hp.Set(1);
				}

				view.Dismiss();
			},
			BeginAction = data =>
			{
				AbilityData krumit = null;
				foreach (AbilityData card in Singleton<Session>.Instance.Hero.AllCards)
				{
                    if (card.Title.Equals(Strings.CARD_KRUMIT))
					{
						krumit = card;
						break;
					}
				}

				// Swaps all four texts to the failed variants, so the player sees the penalty
				// outcome before choosing.
				if (krumit == null)
				{
					data.Props.Title = Strings.KRUMIT_THE_FRAIL_REDUX_FAILED_TITLE;
					data.Props.Text = Strings.KRUMIT_THE_FRAIL_REDUX_FAILED_TEXT;
					data.Props.LeftTooltipText = Strings.KRUMIT_THE_FRAIL_REDUX_FAILED_LEFT;
					data.Props.RightTooltipText = Strings.KRUMIT_THE_FRAIL_REDUX_FAILED_RIGHT;

					RuntimeManager.PlayOneShot(Sounds.BOSS_APPEARS);
				}
			}
		};
	}

	public static DecisionData MischeviousSpider()
	{
		return new DecisionData
		{
			Props = new DecisionView.DecisionProps
			{
				Text = Strings.MISCHIEVOUS_TEXT,
				Title = Strings.MISCHIEVOUS_SPIDER_TITLE,
				LeftTooltipText = Strings.MISCHIEVOUS_LEFT,
				RightTooltipText = Strings.MISCHIEVOUS_RIGHT,
				Card = new SimpleIconCard()
				{
					Title = Strings.CHOOSE_ONE,
					ColorSplash = Colors.ABILITY_SHADOW,
					SpritePath = Sprites.CARD_MISCHIEVOUS_SPIDER
				}
			},

			LeftAction = view =>
			{
				view.Dismiss();
			},
			RightAction = view =>
			{
				BattleApp.Instance.UpdateGoldAndCreateCoins(15);
				// Inserts the follow-up two slots before the end, clamped at 0. For example,
				// `TotalCount` 5 gives index 3.
				Singleton<Session>.Instance.Encounters.InsertCard(Math.Max(0, Singleton<Session>.Instance.Encounters.TotalCount - 2), new DecisionEncounter("MischeviousSpiderRedux"));
				view.Dismiss();
			}
		};
	}

	/// <summary>
	/// Excluded from the pool; it is inserted by `MischeviousSpider`'s right action. Either option
	/// costs a permanent stat: 1 max speed or 5 level-up health.
	/// </summary>
	public static DecisionData MischeviousSpiderRedux()
	{
		return new DecisionData
		{
			ShouldExclude = true,
			Props = new DecisionView.DecisionProps
			{
				Text = Strings.MISCHIEVOUS_SPIDER_REDUX_TEXT,
				Title = Strings.MISCHIEVOUS_SPIDER_REDUX_TITLE,
				LeftTooltipText = Strings.MISCHIEVOUS_SPIDER_REDUX_LEFT,
				RightTooltipText = Strings.MISCHIEVOUS_SPIDER_REDUX_RIGHT,
				Card = new SimpleIconCard()
				{
					Title = Strings.CHOOSE_ONE,
					ColorSplash = Colors.ABILITY_SHADOW,
					SpritePath = Sprites.CARD_MISCHIEVOUS_SPIDER
				}
			},

			LeftAction = view =>
			{
				Singleton<Session>.Instance.Hero.Speed.UpdateMax(Singleton<Session>.Instance.Hero.Speed.Max - 1);
				view.Dismiss();
			},
			RightAction = view =>
			{
				Singleton<Session>.Instance.Hero.GainLevelUpHealthBonus(-5, false);
				view.Dismiss();
			}
		};
	}

	public static DecisionData VillageOfMiracles()
	{
		return new DecisionData
		{
			Props = new DecisionView.DecisionProps
			{
				Text = Strings.VILLAGE_OF_MIRACLES_TEXT,
				Title = Strings.VILLAGE_OF_MIRACLES_TITLE,
				LeftTooltipText = Strings.VILLAGE_OF_MIRACLES_LEFT,
				RightTooltipText = Strings.VILLAGE_OF_MIRACLES_RIGHT,
				Card = new SimpleIconCard()
				{
					Title = Strings.CHOOSE_ONE,
					ColorSplash = Colors.ABILITY_HOLY,
					SpritePath = Sprites.HEALTH
				}
			},

			LeftAction = view =>
			{
				Actions.Heal(Singleton<Session>.Instance.Hero, 30);
				view.Dismiss();
			},
			RightAction = view =>
			{
				// XP scales with the floor, which counts from 0. Floor 2 gives (2+1)*3 = 9.
				var xp = (Singleton<Session>.Instance.CurrentFloor + 1) * 3;
				BattleApp.Instance.UpdateXp(xp);
				view.Dismiss();
			},
			BeginAction = data =>
			{
				// Fills the placeholder in the right tooltip with the same floor-scaled XP that
				// the right action awards.
				data.Props.RightTooltipText = String.Format(Strings.VILLAGE_OF_MIRACLES_RIGHT, (Singleton<Session>.Instance.CurrentFloor + 1) * 3);
			},
		};
	}

	public static DecisionData MerchantsBargain()
	{
		// Reads the first card of the deck when the factory runs. When built through the
		// `ValidQuests` cache, that is the card at the time the cache was first filled.
		var data = Singleton<Session>.Instance.Hero.Deck.Cards[0];

		return new DecisionData
		{

			Props = new DecisionView.DecisionProps
			{
				Text = String.Format(Strings.MERCHANTS_BARGAIN_TEXT, data.TitleWithCardLevel, Stats.GoldCostForCardLevel(data.Level)),
				Title = Strings.MERCHANTS_BARGAIN_TITLE,
				LeftTooltipText = Strings.MERCHANTS_BARGAIN_LEFT_TEXT,
				RightTooltipText = String.Format(Strings.MERCHANTS_BARGAIN_RIGHT_TEXT, data.TitleWithCardLevel, Stats.GoldCostForCardLevel(data.Level)),
				Card = new SimpleIconCard()
				{
					Title = data.TitleWithCardLevel,
					ColorSplash = data.SplashColor,
					SpritePath = data.Sprite
				}
			},
			LeftAction = view =>
			{
				view.Dismiss();
			},
			RightAction = view =>
			{
				// Pays the gold value for the card's level, then removes that same captured card
				// from the hero.
				BattleApp.Instance.UpdateGoldAndCreateCoins(Stats.GoldCostForCardLevel(data.Level));
				Singleton<Session>.Instance.Hero.RemoveCard(data);
				view.Dismiss();
			}
		};
	}



	public static DecisionData ThePeoplesChampion()
	{
		int goldAmountPerFloor = 5;
		int healthLostPerFloor = 4;
		int xpGainedPerFloor = 4;

		return new DecisionData
		{

			Props = new DecisionView.DecisionProps
			{
				Text = Strings.THE_PEOPLES_CHAMPION_TEXT,
				Title = Strings.THE_PEOPLES_CHAMPION_TITLE,
				LeftTooltipText = String.Format(Strings.THE_PEOPLES_CHAMPION_LEFT, healthLostPerFloor, xpGainedPerFloor),
				RightTooltipText = Strings.THE_PEOPLES_CHAMPION_RIGHT,
				Card = new SimpleIconCard()
				{
					Title = Strings.CHOOSE_ONE,
					ColorSplash = Colors.COLOR_SPLASH_GRAY,
					SpritePath = Sprites.CARD_MACE
				}
			},

			LeftAction = view =>
			{
				// Both values scale with floor+1. On floor 2, that is 12 XP and 12 HP.
				var xp = (Singleton<Session>.Instance.CurrentFloor + 1) * xpGainedPerFloor;
				var hp = (Singleton<Session>.Instance.CurrentFloor + 1) * healthLostPerFloor;
				// HP is only subtracted when it stays above zero. With 12 current HP and a cost of
				// 12, the test fails and HP is set to 1, so the choice never kills the hero.
				if (Singleton<Session>.Instance.Hero.Hp.Current > hp)
				{
					Singleton<Session>.Instance.Hero.Hp.Update(-hp);
				}
				else
				{
					Singleton<Session>.Instance.Hero.Hp.Set(1);
				}
				BattleApp.Instance.UpdateXp(xp);
				view.Dismiss();
			},
			RightAction = view =>
			{
				var gold = (Singleton<Session>.Instance.CurrentFloor + 1) * goldAmountPerFloor;
				gold = 10;
				BattleApp.Instance.UpdateGoldAndCreateCoins(gold);
				view.Dismiss();
			},
			BeginAction = data =>
			{
				// Recomputes the tooltip numbers at display time so they match the current floor,
				// not the floor when the decision was built.
				var xp = (Singleton<Session>.Instance.CurrentFloor + 1) * xpGainedPerFloor;
				var gold = (Singleton<Session>.Instance.CurrentFloor + 1) * goldAmountPerFloor;
				gold = 10;
				var hp = (Singleton<Session>.Instance.CurrentFloor + 1) * healthLostPerFloor;

				data.Props.LeftTooltipText = String.Format(Strings.THE_PEOPLES_CHAMPION_LEFT, hp, xp);
				data.Props.RightTooltipText = Strings.THE_PEOPLES_CHAMPION_RIGHT;
			}

		};
	}
	public static DecisionData Transmutation()
	{
		// `form0` is used only for the displayed card, taken from the deck when the factory runs.
		AbilityData form0 = Singleton<Session>.Instance.Hero.Deck.Cards[0];

		return new DecisionData
		{
			Props = new DecisionView.DecisionProps
			{
				Text = Strings.TRANSMUTATION_TEXT,
				Title = Strings.TRANSMUTATION_TITLE,
				LeftTooltipText = Strings.TRANSMUTATION_LEFT,
				RightTooltipText = Strings.TRANSMUTATION_RIGHT,
				Card = new SimpleIconCard()
				{
					Title = form0.TitleWithCardLevel,
					ColorSplash = form0.SplashColor,
					SpritePath = form0.Sprite
				}
			},

			RightAction = view =>
			{

				// Re-reads the deck's first card at click time, so the card removed is whatever is
				// first now. The generated treasure goes to the discard pile, not the deck.
				AbilityData data = Singleton<Session>.Instance.Hero.Deck.Cards[0];

				Singleton<Session>.Instance.Hero.Deck.RemoveCard(data);

				AbilityData c = Procedural.GenerateTreasure();
				Singleton<Session>.Instance.Hero.Discard.AddCard(c);
				AbilityCard card = Ui.ShowAbilityView(c);

				Timeline.Instance.QueueAction(new AddSingleCardIntoDeckTask(card.gameObject, Singleton<Session>.Instance.Hero.View.gameObject, c));

				view.Dismiss();
			},
			LeftAction = view =>
			{
				view.Dismiss();
			}
		};
	}

	public static DecisionData BandOfClones()
	{
		// Captures the deck's first card. Both options act on this captured instance rather than
		// re-reading the deck.
		AbilityData data = Singleton<Session>.Instance.Hero.Deck.Cards[0];

		return new DecisionData
		{
			Props = new DecisionView.DecisionProps
			{
				Text = Strings.BAND_OF_CLONES_DESCRIPTION,
				Title = Strings.BAND_OF_CLONES,
				LeftTooltipText = Strings.BAND_OF_CLONES_TITLE_LEFT,
				RightTooltipText = Strings.BAND_OF_CLONES_TITLE_RIGHT,
				Card = new SimpleIconCard()
				{
					Title = data.TitleWithCardLevel,
					ColorSplash = data.SplashColor,
					SpritePath = data.Sprite
				},
			},
			RightAction = view =>
			{

                // The clone is a fresh ability built from the captured card's identifier, with its
                // level copied and the hero set as owner, so it is a separate object from the
                // original.
                AbilityData toReplace = AbilityFactory.AbilityWithName(data.Identifier);
                toReplace.Level = data.Level;
				toReplace.Owner = Singleton<Session>.Instance.Hero;
				Singleton<Session>.Instance.Hero.Deck.AddCard(toReplace);
				AbilityCard cardView1 = Ui.ShowAbilityView(toReplace);

				Timeline.Instance.QueueAction(new AddSingleCardIntoDeckTask(cardView1.gameObject, Singleton<Session>.Instance.Hero.View.gameObject, toReplace));

				view.Dismiss();
			},
			LeftAction = view =>
			{

				// Declining the clone removes the captured card from the deck.
				Singleton<Session>.Instance.Hero.Deck.RemoveCard(data);

				view.Dismiss();

			},
		};
	}

	public static DecisionData DevilsBargain()
	{
		AbilityData data = null;
		try
		{
			// Picks the first deck card below `MAX_CARD_LEVEL` that can be upgraded. `First`
			// throws when nothing matches.
			data = Singleton<Session>.Instance.Hero.Deck.Cards.Where(card =>
					{
						return card.Level < Stats.MAX_CARD_LEVEL && card.CanBeUpgraded;
					}).First();
		}
		catch (Exception)
		{
			// With no upgradable card, this returns `ThePeoplesChampion` instead. Through
			// `LookupByName` the result still gets the Id "DevilsBargain".
			return ThePeoplesChampion();
		}

		return new DecisionData
		{
			Props = new DecisionView.DecisionProps
			{
				Text = Strings.DEVILS_BARGAIN_DESCRIPTION,
				Title = Strings.DEVILS_BARGAIN,
				LeftTooltipText = Strings.DEVILS_BARGAIN_TITLE_LEFT,
				RightTooltipText = Strings.DEVILS_BARGAIN_TITLE_RIGHT,
				Card = new SimpleIconCard()
				{
					Title = data.TitleWithCardLevel,
					ColorSplash = data.SplashColor,
					SpritePath = data.Sprite
				},
			},
			RightAction = view =>
			{
				// Raises the captured card one level at the cost of 3 level-up health.
				Singleton<Session>.Instance.Hero.GainLevelUpHealthBonus(-3, false);
				data.Level++;
				view.Dismiss();
			},

			LeftAction = view =>
			{
				view.Dismiss();
			},
		};
	}

	public static DecisionData TheDemonInside()
	{
		return new DecisionData
		{

			Props = new DecisionView.DecisionProps
			{
				Text = Strings.DEVILS_BARGAIN2_DESCRIPTION,
				Title = Strings.DEVILS_BARGAIN2,
				LeftTooltipText = Strings.DEVILS_BARGAIN2_TITLE_LEFT,
				RightTooltipText = Strings.DEVILS_BARGAIN2_TITLE_RIGHT,
				Card = new SimpleIconCard()
				{
					Title = Strings.CHOOSE_ONE,
					ColorSplash = Colors.ABILITY_SHADOW,
					SpritePath = Sprites.CARD_RITUAL
				},
			},
			LeftAction = view =>
			{
				// Subtracting 15 is floored at 1 HP. With 10 HP, 10-15 = -5 and HP becomes 1.
				var lostDamage = Singleton<Session>.Instance.Hero.Hp.Current - 15;
				Singleton<Session>.Instance.Hero.Hp.Set(Math.Max(1, lostDamage));
				view.Dismiss();
			},
			RightAction = view =>
			{
				// Trades 5 level-up health for one more max speed, then refills speed to the new
				// max.
				Singleton<Session>.Instance.Hero.GainLevelUpHealthBonus(-5, false);
				Singleton<Session>.Instance.Hero.Speed.UpdateMax(Singleton<Session>.Instance.Hero.Speed.Max + 1);
				Singleton<Session>.Instance.Hero.Speed.SetToMax();

				view.Dismiss();
			},
			MinLevel = 1
		};
	}

	public static DecisionData Irradiation()
	{
		return new DecisionData
		{

			Props = new DecisionView.DecisionProps
			{
				Text = Strings.IRRADIATION_TEXT,
				Title = Strings.IRRADIATION_TITLE,
				LeftTooltipText = Strings.IRRADIATION_LEFT,
				RightTooltipText = Strings.IRRADIATION_RIGHT,
				Card = new SimpleIconCard()
				{
					Title = Strings.CHOOSE_ONE,
					ColorSplash = Colors.COLOR_SICK_GREEN,
					SpritePath = Sprites.CARD_NUCLEAR
				}
			},


			LeftAction = view =>
			{
				view.Dismiss();
			},
			RightAction = view =>
			{
				// The HP cost is 10% of max HP, truncated by the int cast. Max 95 gives 9, and max
				// 9 gives 0.
				int hp = (int)(Singleton<Session>.Instance.Hero.Hp.Max * 0.1f);
				int stam = 2;
				// Two stamina is added both to the current max and as a level-up bonus, and
				// stamina is then refilled.
				Singleton<Session>.Instance.Hero.Stamina.UpdateMax(Singleton<Session>.Instance.Hero.Stamina.Max + stam);
				Singleton<Session>.Instance.Hero.Stamina.SetToMax();
				Singleton<Session>.Instance.Hero.GainLevelUpStaminaBonus(stam);
				Singleton<Session>.Instance.Hero.GainLevelUpHealthBonus(-hp, false);
				view.Dismiss();
			},
		};
	}

	public static DecisionData BladePrinceDojo()
	{
		var maxHp = 6;

		return new DecisionData
		{
			Props = new DecisionView.DecisionProps
			{
				Text = Strings.BLADE_PRINCE_DOJO_DESCRIPTION,
				Title = Strings.BLADE_PRINCE_DOJO_TITLE,
				LeftTooltipText = Strings.BLADE_PRINCE_DOJO_LEFT,
				RightTooltipText = string.Format(Strings.BLADE_PRINCE_DOJO_RIGHT, maxHp),

				Card = new SimpleIconCard()
				{
					Title = Strings.CHOOSE_ONE,
					ColorSplash = Colors.COLOR_SPLASH_SHADOW,
					SpritePath = Sprites.CARD_EVISCERATE
				}
			},

			LeftAction = view =>
			{
				BattleApp.Instance.UpdateGoldAndCreateCoins(15);
				view.Dismiss();
			},
			RightAction = view =>
			{
				// The same 6 is added to level-up health and healed now, so current HP rises along
				// with the bonus.
				Singleton<Session>.Instance.Hero.GainLevelUpHealthBonus(maxHp, false);
				Singleton<Session>.Instance.Hero.Hp.Update(maxHp);
				view.Dismiss();
			},
		};
	}


	public static DecisionData TheMadAlchemist()
	{
		// Shared by the lambdas below. It stays null until `BeginAction` runs, so `BeginAction`
		// must run before `RightAction` adds the potion.
		AbilityData potionCard = null;

		return new DecisionData
		{
			Props = new DecisionView.DecisionProps
			{
				Text = Strings.THE_MAD_ALCHEMIST_TITLE_DESCRIPTION,
				Title = Strings.THE_MAD_ALCHEMIST_TITLE,
				LeftTooltipText = Strings.THE_MAD_ALCHEMIST_TITLE_LEFT,
			},

			BeginAction = data =>
			{
				// A new random potion is rolled each time `BeginAction` runs. The right tooltip
				// and the displayed card (unset until now) describe whichever potion was rolled
				// last.
				potionCard = Procedural.GenerateRandomPotion();
				data.Props.RightTooltipText = Strings.THE_MAD_ALCHEMIST_TITLE_RIGHT + " (" + potionCard.Description + ")";
				data.Props.Card = new SimpleIconCard()
				{
					Title = potionCard.Title,
					ColorSplash = potionCard.SplashColor,
					SpritePath = Sprites.CARD_POTION
				};


			},
			LeftAction = view =>
			{
				view.Dismiss();
			},
			RightAction = view =>
			{
				// Accepting costs 3 gold and adds the rolled potion to the deck.
				BattleApp.Instance.UpdateGoldAndCreateCoins(-3);
				RuntimeManager.PlayOneShot(Sounds.COIN);
				Singleton<Session>.Instance.Hero.Deck.AddCard(potionCard);
				AbilityCard pot = Ui.ShowAbilityView(potionCard);
				Timeline.Instance.QueueAction(new AddSingleCardIntoDeckTask(pot.gameObject, Singleton<Session>.Instance.Hero.View.gameObject, potionCard));
				view.Dismiss();
			},
		};
	}

	/// <summary>
	/// Collects the names of the public methods that return `DecisionData` and take no parameters,
	/// sorted by name. `LookupByName` has a parameter and is skipped, so only the factories are
	/// listed.
	/// </summary>
	public static System.Collections.Generic.List<string> AllDecisionQuestNames
	{
		get
		{
			// A new list is built by reflection on every get.
			var list = new List<string>();

			Type type = typeof(DecisionLookup);

			MethodInfo[] methods = type.GetMethods();
			methods = methods.OrderBy(m => m.Name).ToArray();

			foreach (MethodInfo methodInfo in methods)
			{
				if (methodInfo.ReturnType == typeof(DecisionData) && methodInfo.GetParameters().Length == 0)
				{
					list.Add(methodInfo.Name);
				}
			}

			return list;
		}
	}

	public static List<DecisionData> ValidQuests()
	{
		List<DecisionData> valid = new List<DecisionData>();

		// The cache is built once. Each factory runs at that moment, so factories that read the
		// deck capture the cards present then.
		if (_allDecisions == null)
		{
			_allDecisions = new List<DecisionData>();
			foreach (string name in AllDecisionQuestNames)
			{
				DecisionData data = LookupByName(name);
				// `LookupByName` already sets the Id to the same name. The names come straight
				// from method names, so each one resolves.
				data.Id = name;
				_allDecisions.Add(data);
			}

		}

		valid = _allDecisions;

		// filter ones that are in the pool
		valid = valid.Where(
				(data) =>
				{
					return Singleton<Session>.Instance.PotentialSideQuests.Contains(data.Id);
				}
			).ToList();

		// filter ones that match the level
		valid = valid.Where(
				(data) =>
				{
					return data.MinLevel <= Singleton<Session>.Instance.CurrentFloor;
				}
			).ToList();

		// Drops decisions flagged `ShouldExclude`, which are added only by name, such as the Redux
		// follow-ups.
		valid = valid.Where(
				(data) =>
				{
					return !data.ShouldExclude;
				}
			).ToList();

		// Shuffles with the session's RNG. The cache itself is not reordered, because the
		// `Where`/`ToList` steps produced a new list.
		valid.Shuffle(Singleton<Session>.Instance.Rng);

		return valid;
	}

	public static DecisionData LookupByName(string name)
	{
		// Upper-cases the first character and strips spaces, so "mischeviousSpider" becomes
		// "MischeviousSpider". An empty name makes `Substring` throw.
		var lowered = name.Substring(0, 1).ToUpperInvariant() + name.Substring(1);
		lowered = lowered.Replace(" ", String.Empty);

		Type type = typeof(DecisionLookup);

		// `GetMethod` matching is case-sensitive here. If the normalized name is not found, it
		// retries with the whole name lower-cased.
		MethodInfo methodInfo = type.GetMethod(lowered) != null ? type.GetMethod(lowered) : type.GetMethod(name.ToLowerInvariant());

		if (methodInfo != null)
		{
			// Calls the static factory with no target and no arguments, then records the requested
			// name, not the method name, as the Id.
			DecisionData data = methodInfo.Invoke(null, null) as DecisionData;
			data.Id = name;
			return data;
		}
		else
		{
			// An unknown name is reported to Crashlytics and logged, and null is returned, so
			// callers must handle a null result.
			Crashlytics.RecordCustomException("fatal - decisionData lookup", name, "no stack trace");
			MonoBehaviour.print("NO DECISION DATA WITH THAT NAME " + name);
			return null;
		}
	}
}
