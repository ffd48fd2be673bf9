/*
 * Checks that a journey and the lasting progress survive being written to the data folder and read
 * back, by driving the game through TestGame taps and swipes and comparing state before and after.
 * Every start in a test uses the same temporary folder, so a later TestGame.Start reads what an
 * earlier one wrote. Journey flattens a session into text so a whole journey compares in one
 * assertion. Saved reads session.sav directly, and ContinueChangedJourney lets a test edit the
 * session before it is saved and continued. Random draws taken before and after a reload are
 * compared to show that the generator's state is restored along with the journey.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

/// <summary>
/// Saving a journey and the progress (jobs 11 and 23): the journey is saved after each encounter
/// and battle, continued from the menu, and the progress is kept between starts.
/// </summary>
public class SaveTests {
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own folder and no save
    /// leaks between tests.
    /// </summary>
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "cardgame-test-" + Guid.NewGuid());

    /// <summary>
    /// Tests check whether this file exists to tell whether a journey is currently saved.
    /// </summary>
    private string SessionFile { get { return Path.Combine(_folder, "session.sav"); } }

    /// <summary>
    /// The journey as the save holds it, one line a piece, to compare a journey before and after.
    /// </summary>
    public static string Journey(Session s) {
        // A card reads as identifier, level and id, so a level-1 Jab with id 7 becomes "Jab+1#7",
        // and cards in a pile are joined with commas in pile order.
        Func<Deck<AbilityData>, string> cards = deck => string.Join(",", deck.Cards.Select(c => c.Identifier + "+" + c.Level + "#" + c.Id));
        // A null biome gives an empty line, so journeys from before the biome choice still
        // compare; only a MonsterEncounter adds its monster name after the second colon.
        return string.Join("\n", s.Hero.Name, s.Hero.HeroClass, s.Hero.Level, s.Hero.Hp.Current + "/" + s.Hero.Hp.Max, cards(s.Hero.Deck), cards(s.Hero.Discard),
            s.Gold, s.Xp.Current + "/" + s.Xp.Max, s.CurrentFloor, s.CurrentBiome == null ? "" : s.CurrentBiome.Type.ToString(), s.MonstersDefeated,
            string.Join(",", s.Encounters.Cards.Select(e => e.GetType().Name + ":" + e.Title + ":" + (e is MonsterEncounter ? ((MonsterEncounter) e).MonsterName : ""))));
    }

    /// <summary>
    /// Reads the save without going through the game's loading, so a test sees exactly what was
    /// last written; the RandomSurrogate selector is passed so the session's contents can be
    /// rebuilt.
    /// </summary>
    private Session Saved() {
        using (var file = File.OpenRead(SessionFile)) {
            return (Session) new BinaryFormatter { SurrogateSelector = RandomSurrogate.Selector }.Deserialize(file);
        }
    }

    /// <summary>
    /// A warrior's journey begun through the player up to its first encounter (saved after the biome
    /// choice), changed through the game's own data and saved, then the player started again and
    /// the journey continued from the menu.
    /// </summary>
    public static void ContinueChangedJourney(string folder, Action<Session> change) {
        TestGame.StartJourney("warrior", dataFolder: folder);
        // A left swipe on the compass picks a biome, after which the game has saved the journey.
        TestGame.Swipe("@compass", false);
        // The change goes into the live session, and Save writes it over the earlier save; the
        // restart then drops the singletons, so the continued journey comes only from the file.
        change(Session.Instance);
        Session.Instance.Save();
        TestGame.Start(folder);
        TestGame.Tap("StartButton");
        TestGame.Tap("ContinueButton");
    }

    /// <summary>
    /// Keeps, in screen order, the lines that start with one of the names followed by a colon: for
    /// the name Title, "Title: Meteorfall" is kept but "TitleBar: x" is not.
    /// </summary>
    private static string[] Lines(string screen, params string[] names) {
        return screen.Split('\n').Where(line => names.Any(name => line.StartsWith(name + ":"))).ToArray();
    }

    [Fact]
    public void AJourneyQuitMidFloorIsContinuedWhereItWas() {
        TestGame.StartJourney("warrior", dataFolder: _folder);
        TestGame.Swipe("@compass", false);
        var journey = Journey(Session.Instance);
        var screen = Lines(GamePlayer.Screen(), "EncountersLeft", "Name", "HealthText", "Title", "RightChoice", "Value");
        // These draws come after the save was written, so a restored generator must produce the
        // same three numbers again.
        var draws = Enumerable.Range(0, 3).Select(i => Session.Instance.Rng.Next()).ToArray();

        // Starting again on the same folder clears every singleton, which stands in for quitting
        // and relaunching.
        TestGame.Start(_folder);
        TestGame.Tap("StartButton");
        // With a saved journey present, the menu offers a new start alongside continuing.
        Assert.Contains("StartNewButton", GamePlayer.Screen());
        TestGame.Tap("ContinueButton");

        Assert.Equal(screen, Lines(GamePlayer.Screen(), "EncountersLeft", "Name", "HealthText", "Title", "RightChoice", "Value"));
        Assert.Contains("DeckButton", GamePlayer.Screen());
        Assert.Equal(journey, Journey(Session.Instance));
        Assert.Equal(draws, Enumerable.Range(0, 3).Select(i => Session.Instance.Rng.Next()).ToArray());
    }

    [Fact]
    public void TheJourneyIsSavedAfterEachEncounterAndBattle() {
        TestGame.StartJourney("warrior", dataFolder: _folder);
        TestGame.Swipe("@compass", false);
        var saved = Saved();
        Assert.Equal(Session.Instance.CurrentBiome.Type, saved.CurrentBiome.Type);
        // The saved encounter deck still holds the encounter now being shown at its front, while
        // the live deck has already drawn it out, hence the count of one more.
        Assert.Equal(BattleApp.Instance.CurrentEncounter.GetType(), saved.Encounters.Cards[0].GetType());
        Assert.Equal(Session.Instance.Encounters.Cards.Count + 1, saved.Encounters.Cards.Count);

        // After the battle ends and the next encounter card shows, the save must carry its rewards
        // and match the live gold and experience.
        EndOfRunTests.Fight(true);
        Assert.Contains("EncounterCard", GamePlayer.Screen());
        saved = Saved();
        Assert.Equal(1, saved.MonstersDefeated);
        Assert.True(saved.Gold > 0);
        Assert.Equal(Session.Instance.Gold, saved.Gold);
        Assert.Equal(Session.Instance.Xp.Current, saved.Xp.Current);
    }

    [Fact]
    public void ProgressIsKeptBetweenStarts() {
        TestGame.Start(_folder);
        var data = PersistentData.Instance;
        data.UpdateGems(250);
        data.UnlockedCards.Add("SkullBash");
        data.UnlockedWarriorArt.Add(1);
        data.IsMusicEnabled = false;
        // Rebuilding the local score list after a restart shows that scores are saved with the
        // progress.
        LocalScoreManager.Instance.ReportScore(new Score(null, 42) { HeroClass = HeroClass.rogue });
        var userId = data.UserId;

        TestGame.Start(_folder);
        Assert.Contains("GemCount: 250", GamePlayer.Screen());
        data = PersistentData.Instance;
        Assert.Equal(new[] { "SkullBash" }, data.UnlockedCards);
        // Art 0 is expected along with the added 1, so the warrior starts with art 0 unlocked.
        Assert.Equal(new[] { 0, 1 }, data.UnlockedWarriorArt);
        Assert.False(data.IsMusicEnabled);
        Assert.Equal(userId, data.UserId);
        Assert.Equal(42, data.LocalScores.Single().value);
        Assert.Equal(HeroClass.rogue, data.LocalScores.Single().HeroClass);
    }

    [Fact]
    public void ASaveThatCannotBeReadStartsANewJourney() {
        TestGame.StartJourney("warrior", dataFolder: _folder);
        TestGame.Swipe("@compass", false);
        // Text overwrites the binary save, so reading it must fail.
        File.WriteAllText(SessionFile, "not a journey");

        TestGame.Start(_folder);
        TestGame.Tap("StartButton");
        TestGame.Tap("ContinueButton");
        var screen = GamePlayer.Screen();
        Assert.Contains("Title: Meteorfall", screen);
        Assert.Contains("ContinueButton", screen);
        // An unreadable save is deleted, and the session restarts at floor 0 with no biome, back
        // at the title screen.
        Assert.False(File.Exists(SessionFile));
        Assert.Equal(0, Session.Instance.CurrentFloor);
        Assert.Null(Session.Instance.CurrentBiome);
    }

    [Fact]
    public void StartingNewOverASavedJourneyReplacesIt() {
        TestGame.StartJourney("warrior", dataFolder: _folder);
        TestGame.Swipe("@compass", false);

        TestGame.Start(_folder);
        TestGame.Tap("StartButton");
        TestGame.Tap("StartNewButton");
        Assert.Contains("Name: Mischief", GamePlayer.Screen());
        // The old save stays in place until a hero is confirmed.
        Assert.True(File.Exists(SessionFile));
        TestGame.Tap("rogue");
        TestGame.Tap("ConfirmButton");
        Assert.Contains("Title: Meteorfall", GamePlayer.Screen());
        // Confirming the new hero deletes the old save; continuing past the intro then writes a
        // new one holding the rogue and no biome yet.
        Assert.False(File.Exists(SessionFile));
        TestGame.Tap("ContinueButton");
        Assert.Equal(HeroClass.rogue, Saved().Hero.HeroClass);
        Assert.Null(Saved().CurrentBiome);
    }

    /// <summary>
    /// Every card the factory makes that outlasts a battle and every kind of encounter goes into
    /// the save and comes back as it was, and the random draws after a load are those the saved journey would have made.
    /// </summary>
    [Fact]
    public void EveryCardAndEncounterKindSurvivesASave() {
        TestGame.StartJourney("warrior", dataFolder: _folder);
        var session = Session.Instance;
        // Collects the name of every public static factory method that takes no arguments and
        // returns AbilityData, then builds each by name.
        var names = typeof(AbilityFactory).GetMethods(BindingFlags.Public | BindingFlags.Static)
            .Where(m => m.ReturnType == typeof(AbilityData) && m.GetParameters().Length == 0).Select(m => m.Name);
        // Cards destroyed after a battle (a bomb) are gone before the save after it.
        foreach (var card in names.Select(name => AbilityFactory.AbilityWithName(name, session.Hero)).Where(card => !card.IsDestroyedAfterBattle)) {
            card.Level = 1;
            session.Hero.Deck.AddCard(card);
        }
        // A card in the discard pile makes sure that pile is saved as well as the deck.
        session.Hero.Discard.AddCard(AbilityFactory.AbilityWithName("Jab", session.Hero));
        // Every concrete encounter type with a parameterless constructor; the two types added
        // below are built by hand with arguments.
        var encounters = typeof(EncounterCard).Assembly.GetTypes()
            .Where(t => typeof(EncounterCard).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null);
        foreach (var type in encounters) {
            session.Encounters.AddCard((EncounterCard) Activator.CreateInstance(type));
        }
        session.Encounters.AddCard(new DecisionEncounter("DemonMode"));
        session.Encounters.AddCard(new BiomeSelectionEvent(1));
        session.Save();
        var journey = Journey(session);
        var draws = Enumerable.Range(0, 3).Select(i => session.Rng.Next()).ToArray();

        // Load followed by LoadGameTask.Play is the game's own continue path, so this rebuilds the
        // session as continuing would.
        session.Load();
        new LoadGameTask().Play();
        Assert.Equal(journey, Journey(Session.Instance));
        // Each restored card's owner must be the restored hero itself.
        Assert.All(Session.Instance.Hero.AllCards, card => Assert.Same(Session.Instance.Hero, card.Owner));
        Assert.Equal(draws, Enumerable.Range(0, 3).Select(i => Session.Instance.Rng.Next()).ToArray());
    }

    [Fact]
    public void ProgressHoldingForeignTypesIsRefused() {
        TestGame.Start(_folder);
        using (var file = File.Create(Path.Combine(_folder, "persistentData.sav"))) {
            // Writes a progress file holding an ArrayList instead of the game's data.
            new BinaryFormatter().Serialize(file, new System.Collections.ArrayList { 1 });
        }
        var data = new PersistentData();
        // Loading must refuse it with a SerializationException that names the unexpected type.
        var refused = Assert.Throws<SerializationException>(() => data.Load());
        Assert.Contains("System.Collections.ArrayList", refused.Message);
    }

    /// <summary>
    /// An upgrade met right after continuing, before any battle, works out the cost of cards whose
    /// cost depends on the units in battle.
    /// </summary>
    [Fact]
    public void CardsPricedByTheBattleAreUpgradedRightAfterContinuing() {
        ContinueChangedJourney(_folder, session => {
            session.Gold = 100;
            session.Hero.Deck.AddCard(AbilityFactory.AbilityWithName("Jab", session.Hero));
            session.Hero.Deck.AddCard(AbilityFactory.AbilityWithName("Overpower", session.Hero));
            // Putting the upgrade first means it is met right after continuing, before any battle
            // has set up units.
            session.Encounters.InsertCard(0, new UpgradeEncounter());
        });
        // Gives the upgrade screen time to come up before the cards are tapped.
        GamePlayer.Wait(2);
        foreach (var card in new[] { "Jab 1", "Overpower 1" }) {
            TestGame.Tap(card);
            TestGame.Tap("ActionButton");
        }
        Assert.DoesNotContain("FATAL ERROR", GamePlayer.Screen());
        // Starting from 100 gold, the two upgrades cost 20 together.
        Assert.Equal(80, Session.Instance.Gold);
        Assert.All(Session.Instance.Hero.AllCards.Where(c => c.Identifier == "Jab" || c.Identifier == "Overpower"), card => {
            Assert.Equal(1, card.Level);
            // Cost equal to CachedCost shows that the cached price was worked out on the upgrade.
            Assert.Equal(card.Cost, card.CachedCost);
        });
    }
}
