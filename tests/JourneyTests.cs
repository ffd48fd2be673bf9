/*
 * End-to-end tests that drive the game from its start menu through hero selection into the first
 * screens of a journey. They tap and swipe named screen objects and assert on the text dump the
 * player returns. Most tests use OpenHeroSelection, which writes the progress data with the
 * caller's changes and taps Start until the hero list shows. Tests about saved journeys or a
 * corrupt progress file start the game on their own temp folder, so only that test's files exist
 * there. Assertions also read the PersistentData and Session singletons directly to check what the
 * screens changed.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class JourneyTests {
    /// <summary>
    /// The menu on a fresh data folder with the tutorial done, the progress set up, up to the heroes.
    /// </summary>
    static void OpenHeroSelection(Action<PersistentData> setUp = null) {
        TestGame.Start();
        var data = PersistentData.Instance;
        data.IsTutorialFinished = true;
        // Runs before BuildHeroIdToDifficultyMap and Save, so whatever the caller changes is in
        // place when the map is built and written.
        setUp?.Invoke(data);
        data.BuildHeroIdToDifficultyMap();
        data.Save();
        // Start is tapped until the warrior exists, because one tap may only close a screen in
        // front of the menu, such as the new-skin award.
        while (Engine.Find("warrior") == null) {
            TestGame.Tap("StartButton");
        }
    }

    /// <summary>
    /// GamePlayer.Tap returns false once there is nothing left to tap, so the loop clears every
    /// speech bubble in a row.
    /// </summary>
    static void TapThroughSpeech() {
        while (GamePlayer.Tap("TapToContinue")) {
        }
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void StartOffersToContinueOnlyASavedJourney(bool saved) {
        // A unique folder means the journey saved here is the only one the second start can find.
        var folder = Path.Combine(Path.GetTempPath(), "cardgame-test-" + Guid.NewGuid());
        TestGame.Start(folder);
        if (saved) {
            Session.Instance.Save();
        }
        TestGame.Start(folder);
        TestGame.Tap("StartButton");

        var screen = GamePlayer.Screen();
        // The dump lists the two choice buttons side by side. Without a saved journey, Start goes
        // straight to hero selection, where the warrior's name shows.
        Assert.Equal(saved, screen.Contains("StartNewButton, ContinueButton"));
        Assert.Equal(!saved, screen.Contains("Name: Bruno"));
        if (saved) {
            // Choosing to start new also reaches hero selection.
            TestGame.Tap("StartNewButton");
            Assert.Contains("Name: Bruno", GamePlayer.Screen());
        }
    }

    [Fact]
    public void AnUnreadableProgressFileLeavesTheHeroesToChooseAsForANewPlayer() {
        var folder = Path.Combine(Path.GetTempPath(), "cardgame-test-" + Guid.NewGuid());
        Directory.CreateDirectory(folder);
        // The progress file holds text that is not valid save data before the first start.
        File.WriteAllText(Path.Combine(folder, "persistentData.sav"), "garbage");
        TestGame.Start(folder);
        // Start is tapped while it exists, because a first start on a fresh folder shows the
        // new-skin award, which is closed with a button of that name.
        while (Engine.Find("StartButton") != null) {
            TestGame.Tap("StartButton");
        }
        // Demon mode is locked as for a player without progress, so the bad file was not read as
        // progress.
        Assert.Contains("Name: Muldorf (demon mode locked)", GamePlayer.Screen());

        TestGame.Tap("warrior");
        TestGame.Tap("ConfirmButton");
        Assert.NotNull(Engine.Find("ContinueButton"));
        // The unreadable contents are kept unchanged next to the progress file under the
        // .unreadable suffix.
        Assert.Equal("garbage", File.ReadAllText(Path.Combine(folder, "persistentData.sav.unreadable")));
    }

    [Fact]
    public void HeroNamesShowUnderATurkishCulture() {
        var culture = System.Globalization.CultureInfo.CurrentCulture;
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("tr-TR");
        try {
            OpenHeroSelection();
            Assert.Contains("Name: Bruno (demon mode locked)", GamePlayer.Screen());
            Assert.Contains("Name: Rose (demon mode locked)", GamePlayer.Screen());
        } finally {
            // Restored in finally even if an assert fails, so the Turkish culture does not carry
            // over to later tests on the same thread.
            System.Globalization.CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void AHeroShowsItsFlavourAndCardsAndCancelReturnsToTheChoice() {
        OpenHeroSelection();
        TestGame.Tap("warrior");
        var screen = GamePlayer.Screen();
        Assert.Contains("Flavor: His lavish beard", screen);
        Assert.Contains("Title: Skull Bash", screen);
        Assert.Contains("Status: UNLOCK 100◊", screen);
        // The warrior has no comic, so its detail shows no comic button.
        Assert.DoesNotContain("ComicButton", screen);

        TestGame.Tap("CancelButton");
        Assert.DoesNotContain("Flavor:", GamePlayer.Screen());
        // The necromancer's comic opens from its detail. Close, Cancel and Back each unwind one
        // screen until the main menu shows again.
        TestGame.Tap("necromancer");
        TestGame.Tap("ComicButton");
        Assert.Contains("Flavor: Mulford was a fine hero", GamePlayer.Screen());
        TestGame.Tap("CloseButton");
        TestGame.Tap("CancelButton");
        TestGame.Tap("BackButton");
        screen = GamePlayer.Screen();
        Assert.Contains("StartButton", screen);
        Assert.DoesNotContain("Name: Bruno", screen);
    }

    /// <summary>
    /// WarriorDifficulty -1 means the warrior has not won yet. Both 0 and 5 unlock demon mode.
    /// </summary>
    [Theory]
    [InlineData(-1, true)]
    [InlineData(0, false)]
    [InlineData(5, false)]
    public void DemonModeIsShownLockedUntilTheHeroHasWon(int difficulty, bool locked) {
        OpenHeroSelection(data => data.WarriorDifficulty = difficulty);
        // In the unlocked case the name must be followed directly by a newline. Carriage returns
        // are removed first so the match also works with CRLF line endings.
        Assert.Contains(locked ? "Name: Bruno (demon mode locked)" : "Name: Bruno\n", GamePlayer.Screen().Replace("\r", ""));

        TestGame.Tap("warrior");
        TestGame.Tap("ConfirmButton");
        TestGame.Tap("ContinueButton");
        // Only with demon mode unlocked does the screen after the story contain this text.
        Assert.Equal(!locked, GamePlayer.Screen().Contains("Check out the party"));
    }

    /// <summary>
    /// The expected outcome comes from the constant, so 0 gems is refused and 2100 succeeds as long
    /// as NEW_HERO_GEM_COST is at most 2100.
    /// </summary>
    [Theory]
    [InlineData(0)]
    [InlineData(2100)]
    public void AlternateArtIsUnlockedWithEnoughGems(int gems) {
        OpenHeroSelection(data => data.Gems = gems);
        TestGame.Tap("priest");
        // The priest's detail opens with speech bubbles, which are cleared before the art buttons
        // are tapped.
        TapThroughSpeech();
        TestGame.Tap("RightAltArtButton");
        var screen = GamePlayer.Screen();
        Assert.Contains("Name: Queen of Shadow", screen);
        // A locked alternate skin offers no Confirm.
        Assert.DoesNotContain("ConfirmButton", screen);

        TestGame.Tap("UnlockArtButton");
        bool unlocked = gems >= Stats.NEW_HERO_GEM_COST;
        screen = GamePlayer.Screen();
        Assert.Equal(!unlocked, screen.Contains("Message: Not enough gems!"));
        Assert.Equal(unlocked, screen.Contains("ConfirmButton"));
        Assert.Equal(unlocked, PersistentData.Instance.UnlockedPriestArt.Contains(HeroUtil.SKIN_SHADOW_ROSE));
        // On success the cost is taken off exactly. On refusal the balance is unchanged.
        Assert.Equal(unlocked ? gems - Stats.NEW_HERO_GEM_COST : gems, PersistentData.Instance.Gems);

        // Left goes back to the default skin.
        TestGame.Tap("LeftAltArtButton");
        Assert.Contains("Name: Rose", GamePlayer.Screen());
    }

    [Theory]
    [InlineData(0)]
    [InlineData(100)]
    public void ACardIsUnlockedWithEnoughGems(int gems) {
        OpenHeroSelection(data => { data.Gems = gems; data.HasShownGemsTip = true; });
        TestGame.Tap("warrior");
        TestGame.Tap("SkullBash");
        Assert.Contains("CardDescription: Skull Bash", GamePlayer.Screen());
        TestGame.Tap("UnlockButton");

        // With 0 gems nothing unlocks. With 100 gems the card unlocks when GEM_UNLOCK_COST is at
        // most 100.
        bool unlocked = gems >= Stats.GEM_UNLOCK_COST;
        var screen = GamePlayer.Screen();
        Assert.Equal(unlocked, screen.Contains("Status: Card unlocked!"));
        Assert.Equal(!unlocked, screen.Contains("Message: Not enough gems!"));
        Assert.Equal(unlocked, PersistentData.Instance.UnlockedCards.Contains("SkullBash"));
        // The unlock reaches hero creation too: a new warrior built afterwards has Skull Bash in
        // its deck.
        Assert.Equal(unlocked, HeroFactory.CreateHero(HeroClass.warrior).Deck.Cards.Any(card => card.Title == "Skull Bash"));
    }

    [Fact]
    public void ConfirmingAHeroStartsAJourneyWithTheStoryThenTheBiomeChoice() {
        OpenHeroSelection();
        TestGame.Tap("warrior");
        TestGame.Tap("ConfirmButton");
        var screen = GamePlayer.Screen();
        Assert.Contains("Story: So our story begins", screen);
        // The compass shows only after the story is dismissed.
        Assert.DoesNotContain("@compass", screen);

        TestGame.Tap("ContinueButton");
        screen = GamePlayer.Screen();
        Assert.Contains("Name: Bruno", screen);
        // Starting values for a warrior journey: 10/10 health, 8/8 stamina, 0 gold and a 10-card
        // deck.
        Assert.Contains("HealthText: 10/10", screen);
        Assert.Contains("StaminaText: 8/8", screen);
        // Gold is read from the Text component of the widget's Value child rather than from the
        // dump.
        Assert.Equal("0", Engine.Find("GoldWidget").transform.Find("Value").GetComponent<UnityEngine.UI.Text>().text);
        Assert.Contains("@compass", screen);
        Assert.Equal(HeroClass.warrior, Session.Instance.Hero.HeroClass);
        Assert.Equal(10, Session.Instance.Hero.Deck.Cards.Count);
    }

    [Fact]
    public void AnUnlockedSkinStartsWithItsOwnDeck() {
        OpenHeroSelection(data => { data.UnlockedPriestArt.Add(HeroUtil.SKIN_SHADOW_ROSE); data.HasSeenUnlockingHeroesTip = true; });
        TestGame.Tap("priest");
        TestGame.Tap("RightAltArtButton");
        TestGame.Tap("ConfirmButton");
        TestGame.Tap("ContinueButton");
        Assert.Contains("Name: Queen of Shadow", GamePlayer.Screen());
        // The session records the chosen skin, and the deck contains Shadow Pact, a card from that
        // skin's deck.
        Assert.Equal(HeroUtil.SKIN_SHADOW_ROSE, Session.Instance.AltHeroIndex);
        Assert.Contains(Session.Instance.Hero.Deck.Cards, card => card.Title == "Shadow Pact");
    }

    /// <summary>
    /// The swipes are traced in order. One left swipe plays normal mode at -1. Right then left
    /// gives level 0, and right then right gives level 1. So the first right swipe enters demon
    /// mode, and the second swipe picks the level.
    /// </summary>
    [Theory]
    [InlineData(-1, false)]
    [InlineData(0, true, false)]
    [InlineData(1, true, true)]
    public void DemonModeDifficultyIsChosenBeforeTheBiome(int expected, params bool[] swipes) {
        // WarriorDifficulty 1 makes levels 0 and 1 available. The demon-mode tutorial is marked as
        // seen before the menu opens.
        OpenHeroSelection(data => { data.WarriorDifficulty = 1; data.HasSeenDemonModeTutorial = true; });
        TestGame.Tap("warrior");
        TestGame.Tap("ConfirmButton");
        TestGame.Tap("ContinueButton");
        foreach (bool right in swipes) {
            TestGame.Swipe("EncounterCard", right);
        }
        Assert.Contains("@compass", GamePlayer.Screen());
        Assert.Equal(expected, Session.Instance.DifficultyLevel);
        // Hard mode is on for any level of 0 or more.
        Assert.Equal(expected >= 0, Session.Instance.IsHardMode);
    }
}
