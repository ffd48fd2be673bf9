/*
 * Checks story events. Begin starts a warrior journey, puts the given encounters on top of the
 * pile and swipes the compass, so the first of them comes up once the biome is chosen. Each test
 * then answers the event by swiping left or right and reads the outcome from the session, the hero
 * and the screen text. IsQueued tells whether a follow-up decision with a given id is waiting in
 * the pile.
 */
using System.Linq;
using Xunit;

public class EventTests {
    static Hero Hero => Session.Instance.Hero;

    /// <summary>
    /// A new journey whose first encounters, once the biome is chosen, are the ones given.
    /// </summary>
    static void Begin(params EncounterCard[] encounters) {
        TestGame.StartJourney("warrior");
        // Inserting in reverse at index 0 leaves the encounters in the order given, with the first
        // one on top.
        foreach (var encounter in encounters.Reverse()) {
            Session.Instance.Encounters.InsertCard(0, encounter);
        }
        TestGame.Swipe("@compass", false);
    }

    static bool IsQueued(string id) {
        return Session.Instance.Encounters.Cards.OfType<DecisionEncounter>().Any(decision => decision.Id == id);
    }

    [Fact]
    public void EventFromThePoolIsShownOnceAndASwipeAnswersIt() {
        // A DecisionEncounter with no id draws one from the pool; once it is shown, it is no
        // longer among the potential side quests.
        Begin(new DecisionEncounter());
        var decision = (DecisionEncounter)BattleApp.Instance.CurrentEncounter;
        var screen = GamePlayer.Screen();
        Assert.Contains("Story: " + DecisionLookup.LookupByName(decision.Id).Props.Title + " / ", screen);
        Assert.Contains("LeftChoice: << ", screen);
        Assert.DoesNotContain(decision.Id, Session.Instance.PotentialSideQuests);
        int left = Session.Instance.Encounters.TotalCount;
        int level = Hero.Level;

        TestGame.Swipe("EncounterCard", false);

        // The next card is dealt (a level-up the answer gave comes first).
        Assert.DoesNotContain("Story: ", GamePlayer.Screen());
        // The draw removes one card and each level the answer gave adds one. For example, 10 cards
        // left and one level gained gives 10 - 1 + 1 = 10.
        Assert.Equal(left - 1 + Hero.Level - level, Session.Instance.Encounters.TotalCount);
    }

    [Fact]
    public void StoryPageWaitsForContinue() {
        Begin(new StoryEncounter("The Road", "A verse"));
        Assert.Contains("Title: The Road", GamePlayer.Screen());
        Assert.Contains("Story: A verse", GamePlayer.Screen());

        // The story page stays until ContinueButton is tapped; then the next encounter, a monster
        // here, is drawn.
        TestGame.Tap("ContinueButton");

        Assert.DoesNotContain("Story: A verse", GamePlayer.Screen());
        Assert.IsType<MonsterEncounter>(BattleApp.Instance.CurrentEncounter);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void VillageOfMiraclesHealsOrTrains(bool train) {
        TestGame.StartJourney("warrior");
        // Setting HP to 3 makes the heal visible: the heal fills HP to its maximum.
        Hero.Hp.Set(3);
        Session.Instance.Encounters.InsertCard(0, new DecisionEncounter("VillageOfMiracles"));
        TestGame.Swipe("@compass", false);
        Assert.Contains("LeftChoice: << Heal for 30 HP", GamePlayer.Screen());
        Assert.Contains("RightChoice: Gain 3 XP >>", GamePlayer.Screen());

        TestGame.Swipe("EncounterCard", train);

        // Three XP take a level-0 hero to level 1 with 1 XP left over.
        if (train) {
            Assert.Equal(1, Hero.Level);
            Assert.Equal(1, Session.Instance.Xp.Current);
        } else {
            Assert.Equal(0, Hero.Level);
            Assert.Equal(Hero.Hp.Max, Hero.Hp.Current);
        }
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void MischievousSpiderGiftComesBackForPayment(bool accept) {
        Begin(new DecisionEncounter("MischeviousSpider"));
        Assert.Contains("RightChoice: Accept his gift of 15 gold - but at what cost? >>", GamePlayer.Screen());

        TestGame.Swipe("EncounterCard", accept);

        // Accepting gives 15 gold and queues the Redux event; refusing gives neither.
        Assert.Equal(accept ? 15 : 0, Session.Instance.Gold);
        Assert.Equal(accept, IsQueued("MischeviousSpiderRedux"));
    }

    [Fact]
    public void MischievousSpiderReturnsTakesSpeedForGood() {
        // The Redux is answered left, the hero panel is opened to read speed 2, and then the
        // village is answered right to gain a level. Speed is still 2 after that level-up.
        Begin(new DecisionEncounter("MischeviousSpiderRedux"), new DecisionEncounter("VillageOfMiracles"));
        TestGame.Swipe("EncounterCard", false);
        TestGame.Tap("Bruno");
        Assert.Contains("Speed: 2@", GamePlayer.Screen());
        TestGame.Tap("CloseButton");

        TestGame.Swipe("EncounterCard", true);
        Assert.Equal(1, Hero.Level);
        Assert.Equal(2, Hero.Speed.Current);
    }

    [Fact]
    public void MischievousSpiderReturnsTakesHealthShownAtOnce() {
        Begin(new DecisionEncounter("MischeviousSpiderRedux"));
        TestGame.Swipe("EncounterCard", true);
        // Answering right takes health, and the hero card shows 5/5 immediately.
        Assert.Contains("Name: Bruno\nHealthText: 5/5", GamePlayer.Screen().Replace("\r", ""));
    }

    [Fact]
    public void KrumitTakenAlongTradesForHisRing() {
        Begin(new DecisionEncounter("KrumitTheFrail"), new DecisionEncounter("KrumitTheFrailRedux"));
        // Taking Krumit along adds his card. The Redux given to Begin is now on top and shows its
        // success title.
        TestGame.Swipe("EncounterCard", true);
        Assert.Contains(Hero.AllCards, card => card.Title == Strings.CARD_KRUMIT);
        Assert.True(IsQueued("KrumitTheFrailRedux"));
        Assert.Contains("Story: " + Strings.KRUMIT_THE_FRAIL_REDUX_TITLE, GamePlayer.Screen());

        // Answering right trades Krumit's card for his signet ring and heals the hero to full.
        TestGame.Swipe("EncounterCard", true);

        Assert.DoesNotContain(Hero.AllCards, card => card.Title == Strings.CARD_KRUMIT);
        Assert.Contains(Hero.AllCards, card => card.Identifier == "KrumitsSignetRing");
        Assert.Equal(Hero.Hp.Max, Hero.Hp.Current);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void KrumitAbandonedTakesHisRevengeEitherWay(bool right) {
        // Without the first event, the Redux shows its failed title; either answer leaves the hero
        // at 1 HP with 10 cards.
        Begin(new DecisionEncounter("KrumitTheFrailRedux"));
        Assert.Contains("Story: " + Strings.KRUMIT_THE_FRAIL_REDUX_FAILED_TITLE, GamePlayer.Screen());

        TestGame.Swipe("EncounterCard", right);

        Assert.Equal(1, Hero.Hp.Current);
        Assert.Equal(10, Hero.AllCards.Count);
    }

    [Fact]
    public void TheMadAlchemistsPotionBoughtWithTooLittleGoldEmptiesTheCoinStack() {
        TestGame.StartJourney("warrior");
        // With only 1 gold the potion is still bought: gold drops to -2 and a card is added. No
        // FATAL text appears, and the coin stack holds no coins.
        Session.Instance.Gold = 1;
        Session.Instance.Encounters.InsertCard(0, new DecisionEncounter("TheMadAlchemist"));
        TestGame.Swipe("@compass", false);
        int cards = Hero.AllCards.Count;

        TestGame.Swipe("EncounterCard", true);

        Assert.DoesNotContain("FATAL", GamePlayer.Screen());
        Assert.Equal(-2, Session.Instance.Gold);
        Assert.Equal(cards + 1, Hero.AllCards.Count);
        Assert.Empty(BattleApp.Instance.GoldStackAnchor.GetComponentsInChildren<Coin>());
    }
}
