/*
 * Tests that open the menu's side screens, plus one battle spell, and check both the screen dump
 * and the saved state. Persistence tests take a fresh folder from NewFolder, change something,
 * start again on the same folder and assert on what was reloaded. OpenedUrls captures console
 * output while an action runs; opened links show up there as lines beginning with "[open url] ".
 * Volume reads a mixer channel's level through FMOD. MeditateDrawn trims a mage deck so that a
 * battle reaches Meditate without depending on the draw.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The menu's side screens (settings, credits, news, scores, unlockables) and restoring charges.
/// </summary>
public class MenuTests {
    /// <summary>
    /// Only a unique path is returned; the folder is not created here.
    /// </summary>
    private static string NewFolder() {
        return Path.Combine(Path.GetTempPath(), "cardgame-test-" + Guid.NewGuid());
    }

    /// <summary>
    /// Starts the player and closes the new-skin award that a first start shows.
    /// </summary>
    private static void Menu(string folder = null) {
        TestGame.Start(folder);
        // The award is recognised by its HeroName line and closed with its StartButton. Later
        // starts on the same folder don't show it.
        if (GamePlayer.Screen().Contains("HeroName: ")) {
            TestGame.Tap("StartButton");
        }
    }

    private static string OpenedUrls(Action action) {
        var output = new StringWriter();
        var console = Console.Out;
        // Console output is redirected for the duration of the action, so every link opened inside
        // it is captured.
        Console.SetOut(output);
        try {
            action();
        } finally {
            // Restored in finally, so a failing assert inside the action does not leave the
            // console redirected for later tests.
            Console.SetOut(console);
        }
        return output.ToString();
    }

    private static float Volume(string vca) {
        float volume, final;
        // The second out value is discarded; only the volume that was set is compared.
        FMODUnity.RuntimeManager.GetVCA(vca).getVolume(out volume, out final);
        return volume;
    }

    [Fact]
    public void SettingsSwitchesTakeEffectAndAreKeptBetweenStarts() {
        var folder = NewFolder();
        Menu(folder);
        TestGame.Tap("SettingsButton");
        Assert.Contains("MusicText: Music: ON", GamePlayer.Screen());
        // Quit appears only in the game scene's settings.
        Assert.DoesNotContain("QuitText", GamePlayer.Screen());
        TestGame.Tap("MusicSwitch");
        TestGame.Tap("SoundSwitch");
        TestGame.Tap("AmbientSwitch");
        var screen = GamePlayer.Screen();
        Assert.Contains("MusicText: Music: OFF", screen);
        Assert.Contains("SoundText: Sound effects: OFF", screen);
        Assert.Contains("AmbientText: Ambient sound: OFF", screen);
        // Switching music and sound off sets both VCAs to zero.
        Assert.Equal(0f, Volume(Sounds.MUSIC_VCA));
        Assert.Equal(0f, Volume(Sounds.SFX_VCA));
        TestGame.Tap("CloseButton");
        Assert.DoesNotContain("MusicText", GamePlayer.Screen());

        // A new process starts with the mixer at full volume; the saved switches turn it down.
        FmodUtil.EnableMusic(true);
        FmodUtil.EnableSound(true);
        // Starting again on the same folder has to reapply the saved switches, turning both
        // channels back down.
        Menu(folder);
        Assert.Equal(0f, Volume(Sounds.MUSIC_VCA));
        Assert.Equal(0f, Volume(Sounds.SFX_VCA));
        TestGame.Tap("SettingsButton");
        Assert.Contains("AmbientText: Ambient sound: OFF", GamePlayer.Screen());
        TestGame.Tap("MusicSwitch");
        // Switching music on restores full volume, 1, and sets the saved flag.
        Assert.Equal(1f, Volume(Sounds.MUSIC_VCA));
        Assert.True(PersistentData.Instance.IsMusicEnabled);
    }

    [Fact]
    public void GameSceneSettingsSwitchTheTavernAmbienceAndQuitToTheMenu() {
        TestGame.StartJourney("warrior");
        TestGame.Tap("SettingsButton");
        Assert.Contains("QuitText: Quit Game", GamePlayer.Screen());
        FMOD.Studio.PLAYBACK_STATE state;
        TestGame.Tap("AmbientSwitch");
        // The ambient switch stops and restarts the tavern ambience event itself.
        BattleApp.Instance.TavernAmbience.getPlaybackState(out state);
        Assert.Equal(FMOD.Studio.PLAYBACK_STATE.STOPPED, state);
        TestGame.Tap("AmbientSwitch");
        BattleApp.Instance.TavernAmbience.getPlaybackState(out state);
        Assert.Equal(FMOD.Studio.PLAYBACK_STATE.PLAYING, state);

        // Quitting abandons the journey: Start goes straight to hero selection.
        TestGame.Tap("QuitButton");
        // The menu is back, because its shop button shows.
        Assert.Contains("ShopButton", GamePlayer.Screen());
        Assert.False(Session.Instance.IsSaved);
        TestGame.Tap("StartButton");
        Assert.Contains("Name: Bruno", GamePlayer.Screen());
    }

    [Fact]
    public void DebugSettingsShowFromThe21stTapOnTheTrigger() {
        Menu();
        // The flag is set so the reset below has something to clear.
        PersistentData.Instance.IsTutorialFinished = true;
        TestGame.Tap("SettingsButton");
        // Twenty taps don't reveal the debug settings; the twenty-first does.
        for (int i = 0; i < 20; i++) {
            TestGame.Tap("DebugTrigger");
        }
        Assert.DoesNotContain("ResetTutorialButton", GamePlayer.Screen());
        TestGame.Tap("DebugTrigger");
        Assert.Contains("ResetTutorialText: " + Strings.SETTINGS_RESET_TUTORIAL, GamePlayer.Screen());
        TestGame.Tap("ResetTutorialButton");
        Assert.False(PersistentData.Instance.IsTutorialFinished);
    }

    [Fact]
    public void CreditsOpenTheirLinksAndClose() {
        Menu();
        // Every tap happens inside the capture, so all opened links are recorded.
        var opened = OpenedUrls(() => {
            TestGame.Tap("CreditsButton");
            Assert.Contains("CreditsText: " + Strings.CREDITS_TESTERS, GamePlayer.Screen());
            foreach (var link in new[] { "ArtistTwitter", "ProgrammerTwitter", "SoundTwitter", "PrivacyPolicy" }) {
                TestGame.Tap(link);
            }
            TestGame.Tap("CloseButton");
            // This link is on the menu itself, tapped after the credits have closed.
            TestGame.Tap("LorlanorTwitter");
        });
        Assert.Contains("[open url] http://www.twitter.com/ExampleArtist", opened);
        Assert.Contains("[open url] http://game-site.example/privacy/", opened);
        // Splitting on the prefix gives one more piece than there are links: four from the credits
        // plus one from the menu makes five.
        Assert.Equal(5, opened.Split("[open url] ").Length - 1);
        Assert.DoesNotContain("CreditsText", GamePlayer.Screen());
    }

    [Fact]
    public void NewsFromTheServerAreShownLinkedAndMarkedRead() {
        var folder = NewFolder();
        string opened;
        // The local server is disposed at the end of the block. Its address goes into
        // SCOREBOARD_URL, and then the player starts, so the news is fetched from it.
        using (var server = new DailyTests.Server()) {
            TestGame.Start(folder);
            Environment.SetEnvironmentVariable("SCOREBOARD_URL", server.Url);
            GamePlayer.Start();
            Assert.Contains("Exclamation: !", GamePlayer.Screen());
            TestGame.Tap("ShowNewsButton");
            var screen = GamePlayer.Screen();
            Assert.Contains("Title: Daily challenge scoreboard", screen);
            Assert.Contains("Date: May 02 2024", screen);
            Assert.Contains("Body: Each day brings a new seeded hero and modifiers. / Finish a daily run", screen);
            // Exactly one call-to-action line.
            Assert.Single(screen.Split('\n'), line => line.StartsWith("CallToActionText: "));
            opened = OpenedUrls(() => TestGame.Tap("CallToActionButton"));
            TestGame.Tap("CloseButton");
            // Closing the news marks it read, which removes the exclamation mark.
            Assert.DoesNotContain("Exclamation", GamePlayer.Screen());
        }
        Assert.Contains("[open url] https://social.example/studio", opened);

        // Without the server the saved news stays, and it stays read.
        Menu(folder);
        // The read state was saved as well, so the mark stays off.
        Assert.DoesNotContain("Exclamation", GamePlayer.Screen());
        TestGame.Tap("ShowNewsButton");
        Assert.Contains("Title: Welcome, adventurer", GamePlayer.Screen());
    }

    [Fact]
    public void NewsOpenEmptyOnAFirstStartWithoutTheServer() {
        Menu();
        var log = new StringWriter();
        // The engine log goes to a writer so the errors from opening the news can be searched.
        Engine.Log = log;
        TestGame.Tap("ShowNewsButton");
        // Opening news that was never fetched must not throw, and the screen then has no body
        // line.
        Assert.DoesNotContain("NullReferenceException", log.ToString());
        Assert.DoesNotContain("Body: ", GamePlayer.Screen());

        TestGame.Tap("CloseButton");
        Assert.NotNull(Engine.Find("StartButton"));
    }

    /// <summary>
    /// Reading a day earlier than the story's timestamp (-1) leaves it unread and shows the mark.
    /// Reading at the same moment (0) does not.
    /// </summary>
    [Theory]
    [InlineData(-1, true)]
    [InlineData(0, false)]
    public void TheUnreadMarkFollowsTheNewestSavedStory(int daysReadBeforeIt, bool marked) {
        var folder = NewFolder();
        TestGame.Start(folder);
        var story = new Newsfeed.NewsItem { date = "2024-05-02T12:00:00Z", Title = "Saved", Body = "" };
        PersistentData.Instance.News = new Newsfeed.NewsReport { Items = new[] { story } };
        PersistentData.Instance.LastReadNews = new DateTime(2024, 5, 2, 12, 0, 0, DateTimeKind.Utc).AddDays(daysReadBeforeIt);
        PersistentData.Instance.Save();
        // The mark is worked out on the next start from the saved News and LastReadNews.
        TestGame.Start(folder);
        Assert.Equal(marked, GamePlayer.Screen().Contains("Exclamation: !"));
    }

    [Fact]
    public void ScoresListTheBestRunsRankedWithTheirHero() {
        Menu();
        // Scores are reported directly rather than by playing runs. The hero class decides the
        // name shown next to each score.
        LocalScoreManager.Instance.ReportScore(new Score(null, 34) { HeroClass = HeroClass.warrior });
        LocalScoreManager.Instance.ReportScore(new Score(null, 50) { HeroClass = HeroClass.mage });
        TestGame.Tap("ScoresButton");
        var screen = GamePlayer.Screen();
        Assert.Contains("Title: TOP SCORES", screen);
        // Line breaks become " / " so both ranked rows can be matched in order as one string. The
        // 50 ranks first even though it was reported second.
        Assert.Contains("Rank: 1 / Username: Greybeard / Score: 50 / Rank: 2 / Username: Bruno / Score: 34", screen.Replace(Environment.NewLine, " / "));
        // The news button is hidden while the scores are open.
        Assert.DoesNotContain("ShowNewsButton", screen);
        TestGame.Tap("BackButton");
        Assert.DoesNotContain("TOP SCORES", GamePlayer.Screen());
        Assert.Contains("ShowNewsButton", GamePlayer.Screen());
    }

    [Fact]
    public void LocalScoresKeepTheTenBestHighestFirstBetweenStarts() {
        var folder = NewFolder();
        TestGame.Start(folder);
        // Twelve scores in mixed order. After a restart only the ten highest remain, highest
        // first, so 2 and 1 are dropped.
        foreach (int value in new[] { 5, 120, 7, 60, 1, 90, 33, 250, 8, 41, 2, 77 }) {
            LocalScoreManager.Instance.ReportScore(new Score(null, value) { HeroClass = HeroClass.rogue });
        }
        TestGame.Start(folder);
        Assert.Equal(new long[] { 250, 120, 90, 77, 60, 41, 33, 8, 7, 5 }, PersistentData.Instance.LocalScores.Select(score => score.value));
    }

    [Fact]
    public void UnlockingABundleSpendsGemsAndIsKept() {
        var folder = NewFolder();
        Menu(folder);
        // From the 0 gems of a fresh start this gives 350.
        PersistentData.Instance.UpdateGems(350);
        Assert.Contains("GemCount: 350", GamePlayer.Screen());
        TestGame.Tap("ShopButton");
        Assert.Contains("Bundle: War Path: Taunt, Intimidate, Overpower (0/3)", GamePlayer.Screen());
        TestGame.Tap("WarPath");
        Assert.Contains("UnlockText: UNLOCK 300", GamePlayer.Screen());
        TestGame.Tap("UnlockButton");
        var screen = GamePlayer.Screen();
        // 350 minus the 300 price of the bundle leaves 50.
        Assert.Contains("GemCount: 50", screen);
        Assert.Contains("Status: Taunt (Card unlocked!), Intimidate (Card unlocked!), Overpower (Card unlocked!)", screen);
        Assert.DoesNotContain("UnlockButton", screen);
        TestGame.Tap("CloseButton");
        Assert.Contains("War Path: Taunt, Intimidate, Overpower (3/3)", GamePlayer.Screen());

        // A restart on the same folder keeps both the spent gems and the three unlocked cards.
        Menu(folder);
        Assert.Contains("GemCount: 50", GamePlayer.Screen());
        TestGame.Tap("ShopButton");
        Assert.Contains("War Path: Taunt, Intimidate, Overpower (3/3)", GamePlayer.Screen());
    }

    [Fact]
    public void UnlockingABundleRefusesWhenGemsFallShort() {
        Menu();
        // 299 is one short of the 300 price.
        PersistentData.Instance.UpdateGems(299);
        TestGame.Tap("ShopButton");
        TestGame.Tap("WarPath");
        TestGame.Tap("UnlockButton");
        var screen = GamePlayer.Screen();
        Assert.Contains("Message: " + Strings.NOT_ENOUGH_GEMS, screen);
        Assert.Contains("GemCount: 299", screen);
        Assert.Contains("UnlockButton", screen);
        // A refused unlock adds no cards.
        Assert.Empty(PersistentData.Instance.UnlockedCards);
    }

    [Fact]
    public void EachHerosUnlockableCardsAreListedAndUnlockedThere() {
        Menu();
        PersistentData.Instance.UpdateGems(100);
        TestGame.Tap("ShopButton");
        TestGame.Tap("NextHeroButton");
        Assert.Contains("HeroName: Mischief / Title: Gut Punch / Status: UNLOCK 100", GamePlayer.Screen().Replace(Environment.NewLine, " / "));
        TestGame.Tap("GutPunch");
        TestGame.Tap("UnlockButton");
        var screen = GamePlayer.Screen();
        // Exactly 100 gems pays for the card and leaves 0.
        Assert.Contains("GemCount: 0", screen);
        Assert.Contains("Title: Gut Punch / Status: Card unlocked!", screen.Replace(Environment.NewLine, " / "));
        Assert.Contains("GutPunch", PersistentData.Instance.UnlockedCards);
    }

    [Fact]
    public void BundleCardsThatReadTheBattleDescribeThemselvesInTheMenu() {
        Menu();
        TestGame.Tap("ShopButton");
        TestGame.Tap("PreviousHeroButton");
        Assert.Contains("HeroName: Muldorf", GamePlayer.Screen());
        TestGame.Tap("SkeletonParty");
        // The description is built outside a battle by counting the deck's cards that summon
        // minions.
        Assert.Contains("Description: Gain 2 armor.  Gain 1 armor for each card in your deck that summons minions", GamePlayer.Screen());
    }

    [Fact]
    public void TheDailyChallengeUnlocksEarlyForFreeAndStaysUnlocked() {
        var folder = NewFolder();
        Menu(folder);
        TestGame.Tap("ShopButton");
        Assert.Contains("DailyChallengeDescription: " + Strings.UNLOCK_DAILY_CHALLENGE_DESCRIPTION, GamePlayer.Screen());
        // The daily challenge unlocks here without spending gems, and it is still unlocked with 0
        // gems after a restart.
        TestGame.Tap("UnlockDailyButton");
        Assert.DoesNotContain("UnlockDailyButton", GamePlayer.Screen());
        Assert.Contains(Strings.SPECIAL_UNLOCK_DAILY_CHALLENGE_TEXT, GamePlayer.Screen());

        Menu(folder);
        TestGame.Tap("ShopButton");
        Assert.Contains(Strings.SPECIAL_UNLOCK_DAILY_CHALLENGE_TEXT, GamePlayer.Screen());
        Assert.Equal(0, PersistentData.Instance.Gems);
    }

    [Fact]
    public void TheNewSkinAwardShowsOnlyOnTheFirstStart() {
        var folder = NewFolder();
        TestGame.Start(folder);
        Assert.Contains("HeroName: Queen of Shadow", GamePlayer.Screen());
        // The award shows the sprite of the alternate priest skin.
        Assert.Equal("priest1", UnityEngine.Object.FindObjectOfType<NewSkinView>().HeroImage.sprite.name);
        TestGame.Tap("StartButton");
        Assert.DoesNotContain("HeroName", GamePlayer.Screen());
        // A second start on the same folder skips the award.
        TestGame.Start(folder);
        Assert.DoesNotContain("HeroName", GamePlayer.Screen());
    }

    /// <summary>
    /// A mage whose deck is Meditate and one Fireball, in a battle with Meditate drawn.
    /// </summary>
    private static Spell MeditateDrawn(int fireballCharges) {
        TestGame.StartJourney("mage");
        var cards = Session.Instance.Hero.Deck.Cards;
        // Only Meditate and Fireball cards are kept. Then the last Fireball is removed, leaving
        // one fewer.
        cards.RemoveAll(card => card.Identifier != "Meditate" && card.Identifier != "Fireball");
        cards.RemoveAt(cards.FindLastIndex(card => card.Identifier == "Fireball"));
        var fireball = (Spell)cards.Find(card => card.Identifier == "Fireball");
        // The remaining Fireball is set to 0 charges or to its maximum of 2 in these tests.
        fireball.Charges.Set(fireballCharges);
        // These two swipes lead into a battle.
        TestGame.Swipe("@compass", true);
        TestGame.Swipe("EncounterCard", true);
        // Any Fireball drawn before Meditate is swiped left until Meditate is the current card.
        // Tips are cleared first each time, since they sit in front of the cards.
        while (Session.Instance.Hero.CurrentCard.Identifier != "Meditate") {
            DismissTips();
            TestGame.Swipe("Fireball", false);
        }
        DismissTips();
        return fireball;
    }

    private static void DismissTips() {
        // Taps until no tip is left, however many are queued.
        while (Engine.Find("TapToContinue") != null) {
            TestGame.Tap("TapToContinue");
        }
    }

    [Fact]
    public void MeditateRestoresChargesToTheChosenSpell() {
        var fireball = MeditateDrawn(0);
        TestGame.Swipe("Meditate", true);
        var screen = GamePlayer.Screen();
        // The spell choice lists the Fireball at 0 of 2 charges, and no Confirm shows until a
        // spell is picked.
        Assert.Contains("Charges: 0/2", screen);
        Assert.DoesNotContain("ConfirmButton", screen);
        TestGame.Tap("Fireball");
        TestGame.Tap("ConfirmButton");
        // Meditate restores one charge, so 0 becomes 1.
        Assert.Equal(1, fireball.Charges.Current);
        Assert.DoesNotContain("ConfirmButton", GamePlayer.Screen());
    }

    [Fact]
    public void MeditateWithEverySpellChargedAsksNothing() {
        var fireball = MeditateDrawn(2);
        TestGame.Swipe("Meditate", true);
        Assert.DoesNotContain("Shade", GamePlayer.Screen());
        // With every spell fully charged, no choice opens and the charges and battle carry on
        // unchanged.
        Assert.Equal(2, fireball.Charges.Current);
        Assert.True(BattleApp.Instance.IsBattleGoing);
    }
}
