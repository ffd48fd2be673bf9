/*
 * Checks when the guided first journey and the one-time tips appear, with each test starting from
 * a fresh temporary folder so that no earlier progress leaks in. NewJourney starts the game,
 * optionally edits and saves PersistentData, then taps from the menu to a warrior's first screen.
 * TapThroughSpeech collects every speech bubble until none is left. Tests compare the collected
 * messages and the PersistentData flags, then start again on the same folder to show that a tip or
 * tutorial does not come back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;

public class TutorialTests {
    static string NewFolder() {
        return Path.Combine(Path.GetTempPath(), "cardgame-test-" + Guid.NewGuid());
    }

    /// <summary>
    /// From the menu (a saved run is left for a new one) to the first screen of a warrior's journey.
    /// </summary>
    static void NewJourney(string folder, Action<PersistentData> setUp = null) {
        TestGame.Start(folder);
        if (setUp != null) {
            setUp(PersistentData.Instance);
            // The map is rebuilt from the changed data before saving, so a changed difficulty is
            // part of what the game reads.
            PersistentData.Instance.BuildHeroIdToDifficultyMap();
            PersistentData.Instance.Save();
        }
        while (Engine.Find("warrior") == null) {
            // On a folder with a saved run the menu shows StartNewButton, and tapping it instead
            // of StartButton leaves that run for a new one.
            TestGame.Tap(Engine.Find("StartNewButton") != null ? "StartNewButton" : "StartButton");
        }
        TestGame.Tap("warrior");
        TestGame.Tap("ConfirmButton");
    }

    /// <summary>
    /// Taps through the speech shown, returning each message as "title: text".
    /// </summary>
    static List<string> TapThroughSpeech() {
        var messages = new List<string>();
        while (Engine.Find("TapToContinue") != null) {
            // The bubble is found through the tap prompt's parent, whose Title and Info texts form
            // the message.
            var speech = Engine.Find("TapToContinue").transform.parent;
            messages.Add(speech.Find("Title").GetComponent<UnityEngine.UI.Text>().text + ": " + speech.Find("Info").GetComponent<UnityEngine.UI.Text>().text);
            TestGame.Tap("TapToContinue");
        }
        return messages;
    }

    [Fact]
    public void TheFirstJourneyIsGuidedUntilItsFirstWinAndNotAfter() {
        var folder = NewFolder();
        NewJourney(folder);
        Assert.True(Session.Instance.IsTutorialEnabled);
        TestGame.Tap("ContinueButton");
        TestGame.Swipe("@compass", true);
        var messages = TapThroughSpeech();
        Assert.Equal(5, messages.Count);
        Assert.Equal("Encounters: A location is composed as a series of random encounters.", messages[0]);

        TestGame.Swipe("EncounterCard", true);
        messages = TapThroughSpeech();
        Assert.Equal("Playing Cards: Let's play this card by dragging it right to attack our opponent.", messages.Last());
        // The loop is capped at 100 turns and ends once the tutorial is marked finished.
        for (int turn = 0; turn < 100 && !PersistentData.Instance.IsTutorialFinished; turn++) {
            messages.AddRange(TapThroughSpeech());
            var card = Session.Instance.Hero.CurrentCard;
            // GamePlayer.Tap returns false when no continue button is active, so the turn is
            // skipped only when one was tapped or there is no current card.
            if (GamePlayer.Tap("continuebutton") || card == null) {
                continue;
            }
            TestGame.Swipe(card.Title, true);
            // If a right swipe did not play the card, it is swiped left instead.
            if (Session.Instance.Hero.CurrentCard == card) {
                TestGame.Swipe(card.Title, false);
            }
        }
        messages.AddRange(TapThroughSpeech());
        Assert.Equal("Good luck!: Good luck, hero!", messages.Last());
        Assert.False(Session.Instance.IsTutorialEnabled);
        IAchievement[] achievements = null;
        Social.LoadAchievements(loaded => achievements = loaded);
        // The achievements arrive through the callback, so the wait lets it run before they are
        // checked.
        GamePlayer.Wait(0.1f);
        Assert.Contains(achievements, achievement => achievement.id == SocialManager.Instance.CurrentConfig.GetAchievementId(Config.ACHIEVEMENT_COMPLETE_TUTORIAL) && achievement.completed);

        // A second journey on the same folder must begin without any guidance.
        NewJourney(folder);
        TestGame.Tap("ContinueButton");
        TestGame.Swipe("@compass", true);
        Assert.False(Session.Instance.IsTutorialEnabled);
        Assert.DoesNotContain("TapToContinue", GamePlayer.Screen());
        Assert.Contains("EncounterCard", GamePlayer.Screen());
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void TheDeckIsShuffledAtABattlesStartOnlyOutsideTheTutorial(bool tutorial) {
        NewJourney(NewFolder(), data => data.IsTutorialFinished = !tutorial);
        TestGame.Tap("ContinueButton");
        TestGame.Swipe("@compass", true);
        TapThroughSpeech();
        var order = Session.Instance.Hero.Deck.Cards.ToList();
        TestGame.Swipe("EncounterCard", true);
        // The deck order before the battle matches the order after only when the tutorial is on.
        Assert.Equal(tutorial, order.SequenceEqual(Session.Instance.Hero.Deck.Cards));
    }

    [Fact]
    public void TheGemsAndSkinsTipsShowOnce() {
        TestGame.Start();
        PersistentData.Instance.Gems = 5;
        while (Engine.Find("priest") == null) {
            TestGame.Tap("StartButton");
        }
        TestGame.Tap("priest");
        var messages = TapThroughSpeech();
        // Three bubbles show, and the first two are the gems and skins tips.
        Assert.Equal(3, messages.Count);
        Assert.StartsWith("Spending gems: ", messages[0]);
        Assert.StartsWith("Unlocking new skins: ", messages[1]);
        Assert.True(PersistentData.Instance.HasShownGemsTip);

        TestGame.Tap("CancelButton");
        // Picking the priest again after cancelling shows no tips at all.
        TestGame.Tap("priest");
        Assert.Empty(TapThroughSpeech());
    }

    [Fact]
    public void TheDemonModeTutorialShowsOnce() {
        var folder = NewFolder();
        // Finished tutorial and warrior difficulty 0 are the data that bring up the demon mode
        // messages.
        Action<PersistentData> demonModeUnlocked = data => { data.IsTutorialFinished = true; data.WarriorDifficulty = 0; };
        NewJourney(folder, demonModeUnlocked);
        TestGame.Tap("ContinueButton");
        var messages = TapThroughSpeech();
        Assert.Equal(4, messages.Count);
        Assert.Equal("Demon Mode Difficulty: To celebrate, the demons have invited you to their dance party", messages[1]);
        Assert.All(messages, message => Assert.StartsWith("Demon Mode Difficulty: ", message));

        // With no setUp, the second journey keeps the data saved by the first, and the demon mode
        // text appears without any speech bubble.
        NewJourney(folder);
        TestGame.Tap("ContinueButton");
        Assert.Contains("Check out the party", GamePlayer.Screen());
        Assert.Empty(TapThroughSpeech());
    }
}
