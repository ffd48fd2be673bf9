using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The game's data, read from the text resources under "data/": starting decks, monsters, biomes,
/// loot tables, unlockable cards, potions and equipment. The section files hold "#header,..." lines,
/// each followed by "name[,number]" lines.
/// </summary>
public class Data : Singleton<Data> {
    public static List<string> PotionNames = new List<string>();

    public Dictionary<BiomeType, Biome> BiomeMap;
    public Dictionary<HeroClass, List<string>> UnlockableCardsForClass;
    public List<AbilityData> AllEquipment;

    Dictionary<HeroClass, List<AbilityGenerator>> _startingDecks;
    Dictionary<string, MonsterData> _monsters;
    Dictionary<HeroClass, LootTable> _lootTables;

    public void LoadData() {
        var parser = new StartingDecksParser();
        parser.Load();
        _startingDecks = parser.HeroIdToDeckMap;

        _monsters = new Dictionary<string, MonsterData>();
        foreach (var section in Sections("data/monsters")) {
            var monster = new MonsterData { Id = section[0][0], IsDemon = section[0].Contains("demon") };
            foreach (var row in section.Skip(1)) {
                monster.Deck.AddRange(Enumerable.Repeat(row[0], int.Parse(row[1])));
            }
            _monsters.Add(monster.Id, monster);
        }

        BiomeMap = new Dictionary<BiomeType, Biome>();
        foreach (var section in Sections("data/biomes")) {
            var biome = new Biome((BiomeType) Enum.Parse(typeof(BiomeType), section[0][0]));
            biome.BossIds.Add(section[0][1]);
            biome.MonsterIds.AddRange(section.Skip(1).Select(row => row[0]));
            BiomeMap.Add(biome.Type, biome);
        }

        _lootTables = new Dictionary<HeroClass, LootTable>();
        foreach (var section in Sections("data/loot_tables")) {
            var heroClass = (HeroClass) Enum.Parse(typeof(HeroClass), section[0][0]);
            if (!_lootTables.ContainsKey(heroClass)) {
                _lootTables.Add(heroClass, new LootTable());
            }
            _lootTables[heroClass].Floors.Add(int.Parse(section[0][1]), section.Skip(1).ToDictionary(row => row[0], row => int.Parse(row[1])));
        }

        UnlockableCardsForClass = new Dictionary<HeroClass, List<string>>();
        foreach (var section in Sections("data/unlockable_cards")) {
            UnlockableCardsForClass.Add((HeroClass) Enum.Parse(typeof(HeroClass), section[0][0]), section.Skip(1).Select(row => row[0]).ToList());
        }

        PotionNames = Lines("data/potions");
        AllEquipment = Lines("data/equipment").Select(name => AbilityFactory.AbilityWithName(name)).ToList();
    }

    public MonsterData MonsterDataForId(string id) {
        return _monsters[id];
    }

    /// <summary>
    /// The current hero's loot table, leaving out the class's unlockable cards not yet unlocked.
    /// </summary>
    public LootTable LootTableForCurrentHero() {
        var heroClass = Session.Instance.Hero.HeroClass;
        var table = new LootTable();
        foreach (var floor in _lootTables[heroClass].Floors) {
            table.Floors.Add(floor.Key, floor.Value.Where(entry => !IsLocked(heroClass, entry.Key)).ToDictionary(entry => entry.Key, entry => entry.Value));
        }
        return table;
    }

    /// <summary>
    /// The class's starting deck owned by the hero, plus every card of the class unlocked with gems.
    /// </summary>
    public Deck<AbilityData> StartingDeckForHero(HeroClass heroClass, Hero hero) {
        var deck = new Deck<AbilityData>();
        foreach (var generator in _startingDecks[heroClass]) {
            for (int i = 0; i < generator.Quantity; i++) {
                var card = AbilityFactory.AbilityWithName(generator.AbilityName, hero);
                card.Level = generator.Level;
                deck.AddCard(card);
            }
        }
        foreach (var name in UnlockableCardsForClass[heroClass].Where(name => !IsLocked(heroClass, name))) {
            deck.AddCard(AbilityFactory.AbilityWithName(name, hero));
        }
        return deck;
    }

    /// <summary>
    /// The highest demon-mode difficulty the class may play; -1 while demon mode is locked.
    /// </summary>
    public int DifficultyAvailableToCurrentClass() {
        return DifficultyAvailableToCurrentClass(Session.Instance.CurrentClass);
    }

    public int DifficultyAvailableToCurrentClass(HeroClass heroClass) {
        // A class missing from the map (the progress file could not be read) has not won yet.
        int difficulty;
        return PersistentData.Instance.HeroIdToDifficultyMap.TryGetValue(heroClass.ToString(), out difficulty) ? difficulty : -1;
    }

    /// <summary>
    /// The platform's id of the achievement for beating that boss; null for other monsters.
    /// </summary>
    public static string AchievementIdForBoss(Monster monster) {
        var key = AchievementKeyForBoss(monster);
        return key == null ? null : SocialManager.Instance.CurrentConfig.GetAchievementId(key);
    }

    private static string AchievementKeyForBoss(Monster monster) {
        switch (monster.Id) {
            case "witch":
                return Config.ACHIEVEMENT_BEAT_WITCH;
            case "treant":
                return Config.ACHIEVEMENT_BEAT_TREANT;
            case "ghostking":
                return Config.ACHIEVEMENT_BEAT_GHOSTKING;
            case "llamataur":
                return Config.ACHIEVEMENT_BEAT_LLAMATAUR;
            case "dragon":
                return Config.ACHIEVEMENT_BEAT_DRAGON;
            case "genie":
                return Config.ACHIEVEMENT_BEAT_GENIE;
            case "lich":
                return Config.ACHIEVEMENT_BEAT_LICH;
            default:
                return null;
        }
    }

    bool IsLocked(HeroClass heroClass, string cardName) {
        return UnlockableCardsForClass[heroClass].Contains(cardName) && !PersistentData.Instance.UnlockedCards.Contains(cardName);
    }

    static List<string> Lines(string path) {
        return Resources.Load<TextAsset>(path).text.Split('\n').Select(line => line.Trim()).Where(line => line.Length > 0).ToList();
    }

    /// <summary>
    /// Each section is its header's comma fields followed by its rows' comma fields.
    /// </summary>
    static List<List<string[]>> Sections(string path) {
        var sections = new List<List<string[]>>();
        foreach (var line in Lines(path)) {
            if (line.StartsWith("#")) {
                sections.Add(new List<string[]>());
            }
            sections[sections.Count - 1].Add(line.TrimStart('#').Split(','));
        }
        return sections;
    }
}
