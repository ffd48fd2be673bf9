/*
 * Holds the single run state: the hero, floor and biome, the encounter deck, gold, XP, mode flags
 * and the shared RNG. It saves to and loads from one binary file in the persistent data folder.
 * Modifiers and CurrentRecap are not saved, so Load swaps in a new instance and gives it an empty
 * modifier list. Reset clears per-run progress but keeps mode fields such as IsHardMode, IsDaily
 * and DifficultyLevel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Fabric.Crashlytics;
using UnityEngine;
using Random = System.Random;


[Serializable]
public class Session : Singleton<Session> {
	public static readonly string BuildNumber = "100";
	
	public bool FlagDeletion;

	public Hero Hero;
	public int AltHeroIndex;
	public int CurrentFloor;
	public Biome CurrentBiome;
	public int MonstersDefeated;
	public int BossesDefeated;
	public int FinalBossDefeated;
	public Deck<EncounterCard> Encounters = new Deck<EncounterCard>();
	public List<Biome> PotentialBiomes = new List<Biome>();
	public List<string> PotentialSideQuests = new List<string>();
	public Stat Xp;
	public int Gold;
	public int TemplesUsed;
	public bool IsHardMode;
	public int DifficultyLevel;
	public bool IsDaily;
	public int DailySeed;
	public DailyModifiers.DailyModifier[] DailyMods;
	public DailyScoreboard DailyScoreboard;
	public bool IsTutorialEnabled;
	[NonSerialized]
	public Recap CurrentRecap;
	[NonSerialized] 
	public List<BaseModifier> Modifiers = new List<BaseModifier>();
	/// <summary>
	/// This one Random instance is shared by all procedural generation and is saved with the
	/// session, so a reloaded run can continue from the saved generator.
	/// </summary>
	public Random Rng = new Random();
	public HeroClass CurrentClass = HeroClass.mage;

	public Session() {}

	string FilePath { get { return Application.persistentDataPath + "/session.sav"; } }

	public void Reset() {
		Hero = null;
		CurrentFloor = 0;
		CurrentBiome = null;
		Encounters = new Deck<EncounterCard>();
		PotentialBiomes.Clear();
		PotentialSideQuests.Clear();
		MonstersDefeated = 0;
		BossesDefeated = 0;
		FinalBossDefeated = 0;
		// The XP stat is capped by the level 1 threshold (2) and starts empty.
		Xp = new Stat(Stats.XpForLevel(1));
		Xp.Set(0);
		Gold = 0;
		TemplesUsed = 0;
		IsTutorialEnabled = false;
		Modifiers = new List<BaseModifier>();
		FlagDeletion = false;
	}

	public void Save() {
		// The surrogate selector is set on both save and load so the object graph, including Rng,
		// goes through the same serialization path.
		var bf = new BinaryFormatter { SurrogateSelector = RandomSurrogate.Selector };
		var file = File.Open(FilePath, FileMode.Create);
		try {
			bf.Serialize(file, this);
		} finally {
			file.Close();
		}
	}

	public void Load() {
		if (File.Exists(FilePath)) {
			var binaryFormatter = new BinaryFormatter { SurrogateSelector = RandomSurrogate.Selector };
			var file = File.Open(FilePath, FileMode.Open);
			try {
				// Load swaps out the singleton rather than filling in the current instance, so any
				// reference kept to the old Session goes stale.
				_instance = (Session)binaryFormatter.Deserialize(file);
				// Modifiers is [NonSerialized], so it must be rebuilt after deserialization or it
				// would not be a usable list.
				_instance.Modifiers = new List<BaseModifier>();
			} catch (Exception e) {
				throw e;
			} finally {
				file.Close();
			}
			
			Session.Instance.Encounters.Cards.ForEach(card => {
				if (card is DecisionEncounter) {
					Debug.Log ("loaded event: " + (card as DecisionEncounter).Id);
				}
			});
		}
	}

	public bool IsSaved { get { return File.Exists(FilePath); } }

	/// <summary>
	/// The daily score is reported only when a save file exists and the run is a daily being
	/// abandoned.
	/// </summary>
	public void Erase( bool Abandon = false) {
		if (File.Exists(FilePath)) {

			if (Abandon && Session.Instance.IsDaily) {
				DailyScores.ReportScore(true);
			}
			File.Delete(FilePath);
		}
	}
}
