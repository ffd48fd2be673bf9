/*
 * Plays the end of a run through the UI. Each test edits a saved journey with
 * SaveTests.ContinueChangedJourney and puts a chosen encounter on top of the pile. Fight then
 * drives the battle until the game moves past it. The tests check what the ending leaves behind:
 * gem totals, the score list, the class difficulty, achievements read back through Unity's Social
 * API, and whether the save still exists. The _folder field gives each test instance its own data
 * folder, and a test can restart the game on it to check stored values.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;

/// <summary>
/// The end of a run (job 16): bosses, the final boss and the victory, the defeat, and what the run
/// leaves behind (scores, gems, achievements, the class's difficulty, the save erased).
/// </summary>
public class EndOfRunTests {
    /// <summary>
    /// xUnit creates a new instance for each test, so every test gets its own folder and one test's
    /// saves never reach another.
    /// </summary>
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "cardgame-test-" + Guid.NewGuid());

    /// <summary>
    /// Fights the encounter on the table through the player: each drawn card is played when it can
    /// be (or always skipped), turns are continued, until the battle is over and the game moves on.
    /// </summary>
    public static void Fight(bool play) {
        TestGame.Swipe("EncounterCard", true);
        // Capped at 150 steps; a battle still running after that fails the test and prints the
        // screen.
        for (int i = 0; i < 150; i++) {
            var screen = GamePlayer.Screen();
            var card = Session.Instance.Hero.CurrentCard;
            // The ending title or the main menu button on screen means the run is over.
            if (screen.Contains("Title: THE END") || screen.Contains("MainMenuButton")) {
                return;
            } else if (screen.Contains("continuebutton")) {
                TestGame.Tap("continuebutton");
            } else if (screen.Contains("TapToContinue")) {
                TestGame.Tap("TapToContinue");
            } else if (BattleApp.Instance.IsBattleGoing && card != null && Engine.Find(card.Title) != null) {
                TestGame.Swipe(card.Title, play && Session.Instance.Hero.CanPlayCurrentCard());
            } else {
                // Anything else (no battle, no prompt) ends the loop, since the game has moved
                // past the fight.
                return;
            }
        }
        Assert.Fail("the battle did not end\n" + GamePlayer.Screen());
    }

    private static IAchievement[] Achievements() {
        IAchievement[] achievements = null;
        // The achievements arrive through a callback. GamePlayer.Wait(0) is called before the read
        // so that callback can run; if it has not run, the method returns null.
        Social.LoadAchievements(loaded => achievements = loaded);
        GamePlayer.Wait(0);
        return achievements;
    }

    private static bool IsCompleted(string key) {
        // The config key is mapped to the platform's achievement id, and the check passes only if
        // that achievement is completed.
        var id = SocialManager.Instance.CurrentConfig.GetAchievementId(key);
        return Achievements().Any(a => a.id == id && a.completed);
    }

    /// <summary>
    /// A monster whose cards only hurt (none steals gold), for a run lost on a known score.
    /// </summary>
    private static MonsterEncounter Wolf() {
        return new MonsterEncounter { MonsterName = "wolf", MonsterLevel = 1 };
    }

    private static void StrongHero(Session session) {
        // 500 HP and level-2 cards let the hero win without the test having to play well.
        session.Hero.Hp.UpdateMax(500);
        session.Hero.Hp.SetToMax();
        session.Hero.Deck.Cards.ForEach(card => card.Level = 2);
    }

    [Fact]
    public void TheFinalBossBeatenEndsOnTheVictoryAndRaisesTheClassDifficulty() {
        SaveTests.ContinueChangedJourney(_folder, session => {
            StrongHero(session);
            session.CurrentFloor = 1;
            session.BossesDefeated = 2;
            session.MonstersDefeated = 10;
            session.Encounters.InsertCard(0, new FinalBossEncounter { MonsterName = "lich" });
        });
        // The difficulty is -1 before the win, 0 after it, and still 0 after a restart on the same
        // folder.
        Assert.Equal(-1, PersistentData.Instance.WarriorDifficulty);
        Fight(true);
        var gems = Stats.GemsEarned();
        // 10 monsters at 3 gems plus 2 bosses at 25 give 80; a flat 60 and a third of the gold,
        // rounded down, are added on top.
        Assert.Equal(10 * 3 + 2 * 25 + 60 + Session.Instance.Gold / 3, gems);
        Assert.Contains("Title: THE END", GamePlayer.Screen());
        Assert.False(Session.Instance.IsSaved);

        TestGame.Tap("ContinueButton");
        var screen = GamePlayer.Screen();
        Assert.Contains("CheersButton", screen);
        Assert.Contains("GemsEarned: " + gems + " gems earned", screen);
        Assert.Equal(0, PersistentData.Instance.WarriorDifficulty);
        Assert.True(IsCompleted(Config.ACHIEVEMENT_WIN_WARRIOR));
        Assert.True(IsCompleted(Config.ACHIEVEMENT_BEAT_LICH));

        TestGame.Tap("CheersButton");
        Assert.Contains("GemCount: " + gems, GamePlayer.Screen());
        TestGame.Tap("ScoresButton");
        Assert.Contains("Score: " + gems, GamePlayer.Screen());
        Assert.Contains("Username: Bruno", GamePlayer.Screen());
        // Restarting on _folder shows that both the difficulty and the gems were stored.
        TestGame.Start(_folder);
        Assert.Equal(0, PersistentData.Instance.WarriorDifficulty);
        Assert.Contains("GemCount: " + gems, GamePlayer.Screen());
    }

    [Fact]
    public void ALostRunEndsOnTheDefeatScreenAndTheMenuShowsItsScore() {
        SaveTests.ContinueChangedJourney(_folder, session => {
            session.Hero.Hp.Set(1);
            session.Encounters.InsertCard(0, Wolf());
            session.Gold = 31;
            session.MonstersDefeated = 4;
        });
        // Cards are never played, so the wolf ends the run: 4 monsters × 3 = 12 gems, plus 31 / 3
        // = 10 from the gold, gives 22.
        Fight(false);
        var screen = GamePlayer.Screen();
        Assert.Contains("Title: DEFEAT!", screen);
        Assert.Contains("GemsEarned: 22 gems earned", screen);
        Assert.Contains("GoldRemaining: 10", screen);
        Assert.False(Session.Instance.IsSaved);
        // A loss leaves the class difficulty at -1.
        Assert.Equal(-1, PersistentData.Instance.WarriorDifficulty);

        TestGame.Tap("MainMenuButton");
        Assert.Contains("GemCount: 22", GamePlayer.Screen());
        TestGame.Tap("ScoresButton");
        Assert.Contains("Score: 22", GamePlayer.Screen());
        TestGame.Tap("StartButton");
        // No ContinueButton is offered because the save was erased.
        Assert.DoesNotContain("ContinueButton", GamePlayer.Screen());
        Assert.Contains("Name: Bruno", GamePlayer.Screen());
    }

    [Fact]
    public void ABossBeatenTicksTheQuestListAndCompletesItsAchievement() {
        SaveTests.ContinueChangedJourney(_folder, session => {
            StrongHero(session);
            session.Encounters.InsertCard(0, new BossEncounter { MonsterName = "witch", MonsterLevel = Stats.BossLevelForFloor(0) });
        });
        // The quest list shows while its tween runs, so it is read as the frames run.
        string todo = null;
        // The check always returns false, so it never holds the engine busy. It only samples the
        // quest list's text whenever the checks run, keeping the last text it saw.
        Func<bool> watch = () => {
            var view = UnityEngine.Object.FindObjectOfType<TodoView>();
            todo = view != null ? view.Items.text : todo;
            return false;
        };
        Engine.BusyChecks.Insert(0, watch);
        Fight(true);
        // The check is removed once the fight is over.
        Engine.BusyChecks.Remove(watch);
        Assert.Equal(1, Session.Instance.BossesDefeated);
        Assert.Equal(0, Session.Instance.FinalBossDefeated);
        Assert.NotNull(todo);
        // There are four quest items, and after one boss the first two are ticked.
        Assert.Equal(new[] { "[x]", "[x]", "[ ]", "[ ]" }, todo.Split('\n').Select(item => item.Substring(0, 3)));
        Assert.True(IsCompleted(Config.ACHIEVEMENT_BEAT_WITCH));
        Assert.False(IsCompleted(Config.ACHIEVEMENT_WIN_WARRIOR));
    }

    [Fact]
    public void ADailyRunEndsWithItsDailyScoreAndNoLocalScore() {
        SaveTests.ContinueChangedJourney(_folder, session => {
            session.IsDaily = true;
            session.DailySeed = 20240101;
            // A daily session with no modifiers, at 1 HP, facing a wolf.
            session.DailyMods = new DailyModifiers.DailyModifier[0];
            session.Hero.Hp.Set(1);
            session.Encounters.InsertCard(0, Wolf());
            session.MonstersDefeated = 2;
        });
        Fight(false);
        Assert.Contains("Title: DEFEAT!", GamePlayer.Screen());
        var data = PersistentData.Instance;
        Assert.Equal(20240101, data.LastDailyScore.Path.Date);
        // A score of 6 matches two monsters at 3 gems each, the rate the other tests use. The
        // score is stored under the session's seed, LocalScores stays empty, and the gems are
        // still added.
        Assert.Equal(6, data.LastDailyScore.Data.Score);
        Assert.Empty(data.LocalScores);
        Assert.Equal(6, data.Gems);
        Assert.False(Session.Instance.IsSaved);
    }
}
