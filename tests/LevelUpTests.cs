/*
 * Tests for the reward a journey deals after the hero gains levels. An odd level offers two cards
 * to take, and an even level offers a health bonus or a free card upgrade. LevelUpTo feeds
 * UpdateXp the XP for each level in turn, swipes the compass and opens the reward. ChoiceTitle
 * then reads the offered titles from the screen dump.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelUpTests {
    static Hero Hero => Session.Instance.Hero;

    /// <summary>
    /// A new journey whose hero has just gained levels as a battle would give them; the level-up
    /// is the first card dealt from the floor's encounters.
    /// </summary>
    static void LevelUpTo(int level) {
        TestGame.StartJourney("warrior");
        // Adds Stats.XpForLevel(i) for each i from 1 to level, so LevelUpTo(2) adds the XP for
        // levels 1 and 2.
        for (int i = 1; i <= level; i++) {
            BattleApp.Instance.UpdateXp(Stats.XpForLevel(i));
        }
        TestGame.Swipe("@compass", false);
        // The explanation shows level + 1, so LevelUpTo(1) expects 2.
        Assert.Contains("ExplanationText: " + (level + 1), GamePlayer.Screen());
        TestGame.Tap("ChooseRewardButton");
    }

    static string ChoiceTitle(string side) {
        // First throws if no line starts with that side's prefix.
        var line = GamePlayer.Screen().Split('\n').First(l => l.StartsWith(side + "Choice: "));
        // Skips the side name and the 8 characters of "Choice: ", then keeps the text before the
        // first colon. For example, "RightChoice: Slam: ..." gives "Slam".
        return line.Substring(side.Length + 8).Split(':')[0];
    }

    [Fact]
    public void OddLevelOffersTwoCardsAndTheOneTakenJoinsTheDeck() {
        LevelUpTo(1);
        Assert.Contains("Title: LEVEL UP!", GamePlayer.Screen());
        var taken = ChoiceTitle("Right");
        // Copies already in the deck are counted first, because the offered card may be one the
        // hero already has.
        int count = Hero.Deck.Cards.Count(card => card.Title == taken);

        TestGame.Swipe("EncounterCard", true);

        Assert.Equal(count + 1, Hero.Deck.Cards.Count(card => card.Title == taken));
        // The 10 starting cards plus the one taken.
        Assert.Equal(11, Hero.AllCards.Count);
        Assert.DoesNotContain("Title: LEVEL UP!", GamePlayer.Screen());
        // Once the reward is taken, the next encounter is a monster.
        Assert.IsType<MonsterEncounter>(BattleApp.Instance.CurrentEncounter);
    }

    [Fact]
    public void EvenLevelHealthBonusRaisesMaxHealthForGood() {
        LevelUpTo(2);
        Assert.Equal("+Health", ChoiceTitle("Left"));
        Assert.Equal("Upgrade Skill", ChoiceTitle("Right"));

        TestGame.Swipe("EncounterCard", false);

        // The bonus is 5 above the level-2 base, and the hero is healed up to the new maximum.
        Assert.Equal(Stats.BaseHeroHpForLevel(2) + 5, Hero.Hp.Max);
        Assert.Equal(Hero.Hp.Max, Hero.Hp.Current);
        Hero.LevelUp();
        // A direct LevelUp shows the +5 stays on top of the level-3 base.
        Assert.Equal(Stats.BaseHeroHpForLevel(3) + 5, Hero.Hp.Max);
    }

    [Fact]
    public void EvenLevelFreeUpgradeRaisesTheChosenCardAndRefusesAMaxedOne() {
        LevelUpTo(2);
        // Gold is set to 50 to show that the free upgrade spends none.
        Session.Instance.Gold = 50;
        var mightySwing = Hero.AllCards.First(card => card.Title == "Mighty Swing");
        // Maxing Mighty Swing first provides the case that must be refused.
        mightySwing.Level = Stats.MAX_CARD_LEVEL;
        TestGame.Swipe("EncounterCard", true);
        Assert.Contains("Subtitle: Choose a card to upgrade", GamePlayer.Screen());

        TestGame.Tap("Mighty Swing");
        TestGame.Tap("ConfirmationButton");
        Assert.Contains("Message: Card is already at max level", GamePlayer.Screen());
        // After the refusal, the confirmation stays open so another card can be picked.
        Assert.Contains("ConfirmationButton", GamePlayer.Screen());

        TestGame.Tap("Slam");
        Assert.Contains("ConfirmationText: Level up Slam?", GamePlayer.Screen());
        GamePlayer.Wait(0.5f);
        TestGame.Tap("ConfirmationButton");

        Assert.Equal(1, Hero.AllCards.First(card => card.Title == "Slam").Level);
        Assert.Equal(Stats.MAX_CARD_LEVEL, mightySwing.Level);
        Assert.Equal(50, Session.Instance.Gold);
        Assert.DoesNotContain("ConfirmationButton", GamePlayer.Screen());
    }
}
