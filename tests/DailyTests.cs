/*
 * Drives the daily challenge through the game's UI and a real scoreboard process. A Server runs
 * the scoreboard on a free loopback port with its own temporary data file, and the tests point the
 * game at it through the SCOREBOARD_URL environment variable. OpenDailyDialog walks a fresh game
 * to the daily confirmation dialog. Scores then travel from an abandoned or lost run to the server
 * and back into the dialog's ranked list, read both as screen text and as the server's JSON. Other
 * tests check, without a server, that a seed fixes the day's hero, modifiers and difficulty, and
 * that a daily run keeps its modifiers across a save and restart.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using UnityEngine;
using Xunit;

public class DailyTests {
    /// <summary>The scoreboard stand-in as a child process on a free port, stopped on Dispose.</summary>
    internal sealed class Server : IDisposable {
        /// <summary>
        /// One client is shared by every Server; each request is waited on through .Result, so a
        /// test step finishes before the next one starts.
        /// </summary>
        static readonly HttpClient Http = new HttpClient();
        readonly Process process;
        readonly string data;
        public readonly string Url;

        public Server() {
            // Binding port 0 lets the operating system pick a free port; the probe is stopped at
            // once so the child process can bind that same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            // A new file with a random name for each server, so no board starts with scores from
            // another test; Dispose deletes it.
            data = Path.Combine(Path.GetTempPath(), "scoreboard-test-" + Guid.NewGuid() + ".json");
            // Standard output is redirected so the constructor can read from it below.
            var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true };
            // ArgumentList passes each value as a separate argument, so a path containing spaces
            // needs no quoting.
            foreach (var arg in new[] { Path.Combine(AppContext.BaseDirectory, "Scoreboard.dll"), "--port", port.ToString(), "--data", data }) {
                start.ArgumentList.Add(arg);
            }
            process = Process.Start(start);
            // Blocks until the server writes its first line; requests are only sent after that
            // line has arrived.
            process.StandardOutput.ReadLine();
        }

        /// <summary>
        /// A date of 0 or below means today's seed. The UserId is the game's own id, which lets the
        /// server mark that player's row with IsYou.
        /// </summary>
        public string Board(int date = 0) {
            return Http.GetStringAsync(Url + "dailyScores?date=" + (date > 0 ? date : DailyChallengeUtil.GetDailySeed()) + "&UserId=" + PersistentData.Instance.UserId).Result;
        }

        public void Post(string userId, string userName, int score, int date = 0) {
            var json = "{\"Path\":{\"Build\":\"100\",\"Date\":" + (date > 0 ? date : DailyChallengeUtil.GetDailySeed()) + ",\"UserId\":\"" + userId + "\"},\"Data\":{\"Score\":" + score + ",\"UserName\":\"" + userName + "\"}}";
            // EnsureSuccessStatusCode throws on any non-success status, so a rejected post fails
            // the test here rather than later at the board.
            Http.PostAsync(Url + "dailyScore", new StringContent(json, Encoding.UTF8, "application/json")).Result.EnsureSuccessStatusCode();
        }

        public void Dispose() {
            // WaitForExit after Kill makes sure the process has ended before its data file is
            // deleted.
            process.Kill();
            process.WaitForExit();
            File.Delete(data);
        }
    }

    /// <summary>From a fresh start with the daily challenge unlocked to its confirmation dialog.</summary>
    static void OpenDailyDialog(string scoreboardUrl = null, string[] mods = null) {
        TestGame.Start();
        // The URL is set after the restart and only when one is given; with none, the variable
        // keeps whatever value it already had.
        if (scoreboardUrl != null) {
            Environment.SetEnvironmentVariable("SCOREBOARD_URL", scoreboardUrl);
        }
        // Marking the tutorial done and forcing the unlock makes a fresh save offer the daily
        // challenge.
        PersistentData.Instance.IsTutorialFinished = true;
        PersistentData.Instance.ForceUnlockDailyChallenge = true;
        // Each id replaces the modifier in the matching slot, so a test runs with known modifiers
        // rather than the day's own.
        for (int i = 0; mods != null && i < mods.Length; i++) {
            DailyChallengeManager.Instance.ModsDebugOverride[i] = DailyModifiers.ModById(mods[i]);
        }
        // Start is tapped again until a DailyChallenge object can be found, and only then is that
        // button tapped.
        while (Engine.Find("DailyChallenge") == null) {
            TestGame.Tap("StartButton");
        }
        TestGame.Tap("DailyChallenge");
    }

    [Fact]
    public void DailyChallengeShowsTheDayAndPostsAnAbandonedRunToTheBoard() {
        using (var server = new Server()) {
            // Another user's score is posted first, so the dialog already has a row to show before
            // this player has one.
            server.Post("someone-else", "Alice", 42);
            OpenDailyDialog(server.Url);
            var manager = DailyChallengeManager.Instance;
            var dialog = UnityEngine.Object.FindObjectOfType<ConfirmDailyDialog>();
            // Carriage returns are dropped so the multi-line expectations match whatever line
            // ending the screen text uses.
            var screen = GamePlayer.Screen().Replace("\r", "");
            Assert.Contains("Name: " + HeroFactory.CreateHero(DailyChallengeUtil.GetDailyHeroClass()).GetAlternateName(manager.AltHeroIndex), screen);
            Assert.Contains("Username: Alice\nScore: 42", screen);
            Assert.Contains("remaining", screen);
            // Only the first three icon slots are compared, each against the last path segment of
            // its modifier's IconName, which is expected to be the sprite's name.
            Assert.Equal(manager.Mods.Select(mod => mod.IconName.Split('/').Last()), dialog.DailyModIcons.Take(3).Select(icon => icon.sprite.name));

            TestGame.Tap("ConfirmButton");
            Assert.True(Session.Instance.IsDaily);
            // Confirming starts a session that carries today's seed and the manager's difficulty.
            Assert.Equal(DailyChallengeUtil.GetDailySeed(), Session.Instance.DailySeed);
            Assert.Equal(manager.Difficulty, Session.Instance.DifficultyLevel);
            TestGame.Tap("DailyModIconOverlay(Clone)");
            screen = GamePlayer.Screen();
            foreach (var mod in manager.Mods) {
                Assert.Contains("Name: " + mod.Name, screen);
            }

            // Quitting from the settings abandons the run: the save is cleared and a score of 0 is
            // posted under the default name.
            TestGame.Tap("ContinueButton");
            TestGame.Tap("SettingsButton");
            TestGame.Tap("QuitButton");
            Assert.False(Session.Instance.IsSaved);
            Assert.Contains("\"Score\":0,\"UserName\":\"Player\",\"IsYou\":true", server.Board());
            // Reopening the dialog reloads the board, where the other user's 42 ranks above this
            // player's 0.
            TestGame.Tap("StartButton");
            TestGame.Tap("DailyChallenge");
            screen = GamePlayer.Screen().Replace("\r", "");
            Assert.Contains("Rank: 1\nUsername: Alice\nScore: 42", screen);
            Assert.Contains("Rank: 2\nUsername: Player\nScore: 0", screen);
        }
    }

    [Fact]
    public void WithTheServerStoppedTheDialogOpensAndTheUnsentScoreIsSentAtTheNextStart() {
        // No URL is given here, yet the dialog still opens and shows its no-scores text.
        OpenDailyDialog();
        Assert.True(UnityEngine.Object.FindObjectOfType<ConfirmDailyDialog>().NoScoresText.activeSelf);
        TestGame.Tap("ConfirmButton");
        TestGame.Tap("ContinueButton");
        TestGame.Tap("SettingsButton");
        TestGame.Tap("QuitButton");
        // The abandoned run's score stays stored with Reported false.
        Assert.False(PersistentData.Instance.LastDailyScore.Reported);

        using (var server = new Server()) {
            // Restarting on the same persistent data path keeps that unsent score. The URL is set
            // before GamePlayer.Start, and the score is sent during that start.
            TestGame.Start(Application.persistentDataPath);
            Environment.SetEnvironmentVariable("SCOREBOARD_URL", server.Url);
            GamePlayer.Start();
            Assert.True(PersistentData.Instance.LastDailyScore.Reported);
            Assert.Contains("\"Score\":0,\"UserName\":\"Player\",\"IsYou\":true", server.Board());
        }
    }

    [Theory]
    [InlineData(20240229)]
    [InlineData(20251231)]
    public void ADaysSeedFixesItsHeroModifiersAndDifficulty(int seed) {
        // Two separate managers refreshed with the same seed must agree on every modifier and on
        // the difficulty.
        var day = new DailyChallengeManager();
        day.Refresh(seed);
        var again = new DailyChallengeManager();
        again.Refresh(seed);
        Assert.Equal(day.Mods.Select(mod => mod.Id), again.Mods.Select(mod => mod.Id));
        Assert.Equal(day.Difficulty, again.Difficulty);
        // Difficulty lies in -1 to 4. Slot 0 holds a radical modifier, and slots 1 and 2 hold two
        // different vanilla ones.
        Assert.InRange(day.Difficulty, -1, 4);
        Assert.Contains(day.Mods[0].Id, DailyModifiers.RadicalMods.Select(mod => mod.Id));
        Assert.Contains(day.Mods[1].Id, DailyModifiers.VanillaMods.Select(mod => mod.Id));
        Assert.Contains(day.Mods[2].Id, DailyModifiers.VanillaMods.Select(mod => mod.Id));
        Assert.NotEqual(day.Mods[1].Id, day.Mods[2].Id);

        // Each block of five days (counted in OA days) gives every hero once.
        var date = DateTime.ParseExact(seed.ToString(), "yyyyMMdd", null);
        // Moves to the next day whose OA date is a multiple of five. With OA % 5 == 2 it adds 3
        // days; with 0 it adds a full 5, so the block always starts after the seed's day.
        date = date.AddDays(5 - (int)date.ToOADate() % 5);
        var heroes = Enumerable.Range(0, 5).Select(i => DailyChallengeUtil.GetDailyHeroClass(int.Parse(date.AddDays(i).ToString("yyyyMMdd"))));
        // Five consecutive days must give as many distinct heroes as HeroClass has values.
        Assert.Equal(Enum.GetValues(typeof(HeroClass)).Length, heroes.Distinct().Count());
    }

    [Fact]
    public void ADailyRunKeepsItsModifiersWhenContinued() {
        // By the asserts that follow, these modifiers leave the starting deck empty, start the run
        // with 20 gold and make level-2 shop cards free.
        OpenDailyDialog(mods: new[] { "DAILY_DRAFT", "DAILY_WEALTHY", "DAILY_CHARISMATIC" });
        TestGame.Tap("ConfirmButton");
        Assert.Empty(Session.Instance.Hero.Deck.Cards);
        Assert.Equal(20, Session.Instance.Gold);
        Assert.Equal(0, Stats.ShopGoldCostForCardLevel(2));
        TestGame.Tap("ContinueButton");
        TestGame.Swipe("@compass", true);
        // With an empty deck, the floor opens on at least nine level-up rewards in a row.
        Assert.True(Session.Instance.Encounters.Cards.TakeWhile(card => card is LevelUpRewardEncounter).Count() >= 9);
        // Gold is changed to 5 and saved, so a correct restore (5) can be told apart from a fresh
        // daily start (20).
        Session.Instance.Gold = 5;
        Session.Instance.Save();

        // Restarting on the same data path and continuing must restore the modifiers in their
        // order, the gold, the free shop cards and the modifier overlay.
        TestGame.Start(Application.persistentDataPath);
        TestGame.Tap("StartButton");
        TestGame.Tap("ContinueButton");
        Assert.True(Session.Instance.IsDaily);
        Assert.Equal(new[] { "DAILY_DRAFT", "DAILY_WEALTHY", "DAILY_CHARISMATIC" }, Session.Instance.DailyMods.Select(mod => mod.Id));
        Assert.Equal(5, Session.Instance.Gold);
        Assert.Equal(0, Stats.ShopGoldCostForCardLevel(2));
        Assert.Contains("DailyModIconOverlay(Clone)", GamePlayer.Screen());
    }

    [Fact]
    public void ADailyBattleStartsWithRoadRageOnBothSides() {
        OpenDailyDialog(mods: new[] { "DAILY_CONFUSED", "DAILY_ROAD_RAGE", "DAILY_WEALTHY" });
        TestGame.Tap("ConfirmButton");
        // A level-0 monster is put into the pile so the battle is against a known foe.
        Session.Instance.Encounters.InsertCard(1, new MonsterEncounter { MonsterName = "salamandrah", MonsterLevel = 0 });
        TestGame.Tap("ContinueButton");
        TestGame.Swipe("@compass", true);
        TestGame.Swipe("EncounterCard", true);
        // Road Rage puts a BeserkBuff on both the hero and the monster as the battle starts.
        Assert.Contains(BattleApp.Instance.CurrentPlayer.EffectsRef, effect => effect is BeserkBuff);
        Assert.Contains(BattleApp.Instance.CurrentMonster.EffectsRef, effect => effect is BeserkBuff);
    }

    [Fact]
    public void ADefeatedDailyRunPostsItsScoreOncePerDay() {
        using (var server = new Server()) {
            OpenDailyDialog(server.Url, new[] { "DAILY_CONFUSED", "DAILY_TOMB_RAIDER", "DAILY_WEALTHY" });
            TestGame.Tap("ConfirmButton");
            var hero = Session.Instance.Hero;
            // The deck is rebuilt as nine Attacks and PirateBoots so the run's contents are known.
            hero.Deck.Empty();
            foreach (var name in Enumerable.Repeat("Attack", 9).Append("PirateBoots")) {
                hero.Deck.AddCard(AbilityFactory.AbilityWithName(name, hero));
            }
            Session.Instance.Encounters.InsertCard(1, new MonsterEncounter { MonsterName = "salamandrah", MonsterLevel = 0 });
            TestGame.Tap("ContinueButton");
            TestGame.Swipe("@compass", true);
            // At 1 HP the hero falls in the first fight.
            hero.Hp.Set(1);
            TestGame.Swipe("EncounterCard", true);
            // At most 60 steps: a continue prompt is tapped when one is on screen, otherwise the
            // current card is swiped away unplayed, until the hero's HP reaches 0.
            for (int i = 0; i < 60 && hero.Hp.Current > 0; i++) {
                var next = new[] { "TapToContinue", Ui.CONTINUE_BUTTON }.FirstOrDefault(name => Engine.Find(name) != null);
                if (next != null) {
                    TestGame.Tap(next);
                } else {
                    TestGame.Swipe(hero.CurrentCard.View.name, false);
                }
            }
            TestGame.Tap(Ui.CONTINUE_BUTTON);
            Assert.Contains("Title: DEFEAT!", GamePlayer.Screen());

            // 20 gold / 3 + 10 for the equipment, times the day's demon multiplier
            int level = Session.Instance.DifficultyLevel;
            // A negative level applies no multiplier, so at -1 the score is 16. Any other level
            // indexes MULTIPLIERS.
            int score = (int)(16 * (level >= 0 ? DemonModeDifficultyManager.MULTIPLIERS[level] : 1f));
            Assert.Equal(score, PersistentData.Instance.LastDailyScore.Data.Score);
            Assert.True(PersistentData.Instance.LastDailyScore.Reported);
            Assert.Contains("\"Score\":" + score + ",\"UserName\":\"Player\",\"IsYou\":true", server.Board());

            // Reporting again on the same day leaves the stored score unchanged.
            DailyScores.ReportScore(true);
            Assert.Equal(score, PersistentData.Instance.LastDailyScore.Data.Score);
        }
    }

    [Fact]
    public void TheServersBoardHoldsTheDaysScoresBestFirstOnePerUser() {
        using (var server = new Server()) {
            // Ann's 7 replaces her 5, and Cid's 99 on another date is left out. The rows run best
            // first, IsYou is false for both because neither id is the game's, and the top-level
            // Rank is 0 for a caller who is absent from the board.
            server.Post("a", "Ann", 5, 20240101);
            server.Post("b", "Ben", 9, 20240101);
            server.Post("a", "Ann", 7, 20240101);
            server.Post("c", "Cid", 99, 20240102);
            Assert.Equal("{\"Date\":20240101,\"Scores\":[{\"Rank\":1,\"Score\":9,\"UserName\":\"Ben\",\"IsYou\":false},{\"Rank\":2,\"Score\":7,\"UserName\":\"Ann\",\"IsYou\":false}],\"Count\":2,\"Rank\":0}", server.Board(20240101));
        }
    }
}
