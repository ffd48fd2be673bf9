/*
 * Walks through the encounters that are not fights: blacksmith, boon fork, temple, shop, chest,
 * rest and training. Begin starts a journey and sets the gold. It then inserts the encounter under
 * test at index 0 of the session's encounter list and swipes the compass, so that encounter is the
 * one shown. Each test taps card views and buttons by object name, then reads the screen text and
 * the session's gold, XP and cards. Most tests end by asserting a MonsterEncounter is current,
 * which means the encounter finished and play moved on.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class BoonTests {
    static Hero Hero => Session.Instance.Hero;

    /// <summary>
    /// A new journey with that gold whose first encounter, once the biome is chosen, is the one given.
    /// </summary>
    static void Begin(EncounterCard encounter, int gold = 0, string heroClass = "warrior") {
        TestGame.StartJourney(heroClass);
        Session.Instance.Gold = gold;
        Session.Instance.Encounters.InsertCard(0, encounter);
        TestGame.Swipe("@compass", false);
    }

    static int LevelOf(string title) {
        // First card with that title among all the hero's cards; First throws if none matches.
        return Hero.AllCards.First(card => card.Title == title).Level;
    }

    [Fact]
    public void BlacksmithUpgradesACardForGoldUntilMaxedOrGoldIsShort() {
        // 27 gold pays 10 for the first upgrade (17 left) and 15 for the second (2 left). Slam
        // then reports max level, and 2 gold is short of the 10 that Attack's first upgrade would
        // cost.
        Begin(new UpgradeEncounter(), gold: 27);
        Assert.Contains("Info: A hearty blacksmith greets you", GamePlayer.Screen());
        Assert.Contains("CostText: 10$", GamePlayer.Screen());

        TestGame.Tap("Slam 1");
        Assert.Contains("Message: Level up Slam for 10 gold?", GamePlayer.Screen());
        Assert.Contains("ActionButtonText: UPGRADE / 10$", GamePlayer.Screen());
        TestGame.Tap("ActionButton");
        Assert.Equal(17, Session.Instance.Gold);
        Assert.Equal(1, LevelOf("Slam"));
        Assert.Contains("CostText: 15$", GamePlayer.Screen());
        Assert.Contains("Level: 2", GamePlayer.Screen());

        TestGame.Tap("Slam 1");
        TestGame.Tap("ActionButton");
        Assert.Equal(2, Session.Instance.Gold);
        Assert.Equal(2, LevelOf("Slam"));

        TestGame.Tap("Slam 1");
        Assert.Contains("Message: Card is already at max level", GamePlayer.Screen());
        TestGame.Tap("Attack 1");
        Assert.Contains("Message: Not enough gold!", GamePlayer.Screen());
        Assert.DoesNotContain("ActionButton", GamePlayer.Screen());
        // After a refusal no action button shows, and the deck view can still scroll.
        Assert.True(ShowDeckView.Instance.IsScrollEnabled);
        Assert.Equal(2, Session.Instance.Gold);
        Assert.Equal(0, LevelOf("Attack"));

        TestGame.Tap("CloseButton");
        Assert.IsType<MonsterEncounter>(BattleApp.Instance.CurrentEncounter);
    }

    [Fact]
    public void ChoosingAtTheForkBeginsThatBoon() {
        Begin(new BoonEncounter(), gold: 50);
        Assert.Contains("Title: Choose one", GamePlayer.Screen());
        // The left choice's line is read before the swipe, because the screen changes after it.
        var line = GamePlayer.Screen().Split('\n').First(l => l.StartsWith("LeftChoice: "));

        TestGame.Swipe("EncounterCard", false);

        // The line is "LeftChoice: ", then a boon's title, then ": ". Matching the now-current
        // encounter's title shows the left swipe began that boon.
        Assert.StartsWith("LeftChoice: " + BattleApp.Instance.CurrentEncounter.Title + ": ", line);
        Assert.IsNotType<BoonEncounter>(BattleApp.Instance.CurrentEncounter);
    }

    [Fact]
    public void ForkReplacesBoonsThatCannotBeAfforded() {
        TestGame.StartJourney("warrior");
        Session.Instance.Gold = 0;
        var boons = new List<EncounterCard> { new ShopEncounter(), new UpgradeEncounter() };

        // With 0 gold both the shop and the blacksmith are swapped out, for a temple and a
        // treasure in that order.
        Procedural.ReplaceBoonsIfNecessary(boons);

        Assert.Equal(new[] { typeof(TempleEncounter), typeof(TreasureEncounter) }, boons.Select(boon => boon.GetType()));
    }

    [Theory]
    [InlineData(0, 0, 0)]
    [InlineData(1, 5, 5)]
    [InlineData(3, 30, 25)]
    public void TempleRemovesACardForItsRisingPrice(int templesUsed, int gold, int price) {
        Begin(new TempleEncounter(), gold);
        Session.Instance.TemplesUsed = templesUsed;

        TestGame.Tap("Slam 1");
        Assert.Contains("ActionButtonText: REMOVE" + (price > 0 ? " / " + price + "$" : ""), GamePlayer.Screen());
        TestGame.Tap("ActionButton");

        Assert.Equal(gold - price, Session.Instance.Gold);
        Assert.Equal(templesUsed + 1, Session.Instance.TemplesUsed);
        Assert.DoesNotContain(Hero.AllCards, card => card.Title == "Slam");
        Assert.Equal(9, Hero.AllCards.Count);
        Assert.IsType<MonsterEncounter>(BattleApp.Instance.CurrentEncounter);
    }

    [Fact]
    public void TempleRefusesWhenGoldIsShort() {
        Begin(new TempleEncounter(), gold: 4);
        // One temple used puts the price at 5, one more than the 4 gold held.
        Session.Instance.TemplesUsed = 1;

        TestGame.Tap("Slam 1");

        Assert.Contains("Message: Not enough gold!", GamePlayer.Screen());
        Assert.DoesNotContain("ActionButton", GamePlayer.Screen());
        Assert.Equal(10, Hero.AllCards.Count);
        Assert.Equal(4, Session.Instance.Gold);
    }

    [Fact]
    public void ShopSellsItsBundleCardsForGold() {
        var shop = new ShopEncounter();
        // The bundle is set before Begin, so the shop offers that bundle's cards.
        shop.Bundle = Bundles.AllBundles.First(bundle => bundle.BundleName == Strings.BUNDLE_WARRIOR_LIKE_A_ROCK);
        Begin(shop, gold: 5);
        Assert.Contains("Info: Buy a card?", GamePlayer.Screen());

        TestGame.Tap("Plate Armor");
        // Plate Armor costs 3 of the 5 gold, and the 2 left are not enough for Defensive Stance.
        Assert.Contains("ActionButtonText: BUY / 3$", GamePlayer.Screen());
        TestGame.Tap("ActionButton");
        Assert.Equal(2, Session.Instance.Gold);
        Assert.Contains(Hero.AllCards, card => card.Title == "Plate Armor");

        TestGame.Tap("Defensive Stance");
        Assert.Contains("Message: Not enough gold!", GamePlayer.Screen());
        Assert.DoesNotContain(Hero.AllCards, card => card.Title == "Defensive Stance");
        Assert.Equal(2, Session.Instance.Gold);

        TestGame.Tap("Shade(Clone)");
        // Tapping that object leaves the shop; the 10 starting cards plus Plate Armor make 11.
        Assert.Equal(11, Hero.AllCards.Count);
        Assert.IsType<MonsterEncounter>(BattleApp.Instance.CurrentEncounter);
    }

    [Fact]
    public void ChestOpensOnTheThirdTapAndKeepsOnlyTheCardsTaken() {
        Begin(new TreasureEncounter());
        var deck = Hero.AllCards.ToList();
        TestGame.Tap("Shade(Clone)");
        TestGame.Tap("Shade(Clone)");
        Assert.Equal(0, Session.Instance.Gold);
        // The first two taps do nothing; the third opens the chest, gives 5 gold and shows the
        // first card offer.
        TestGame.Tap("Shade(Clone)");
        Assert.Equal(5, Session.Instance.Gold);
        Assert.Contains("RightText: Add this card to your deck", GamePlayer.Screen());

        var shown = new List<string>();
        foreach (var button in new[] { "RightButton", "LeftButton", "RightButton" }) {
            // Reads the first Title line after the RightText line, which is the offered card,
            // before each tap. Right adds the card and left passes, so the first and third offers
            // should join the deck.
            shown.Add(GamePlayer.Screen().Split('\n').SkipWhile(l => !l.StartsWith("RightText: ")).First(l => l.StartsWith("Title: ")).Substring(7));
            TestGame.Tap(button);
        }

        // OrderBy on a bool puts false before true, so the third offer sorts last and the new
        // cards compare in offer order.
        Assert.Equal(new[] { shown[0], shown[2] }, Hero.AllCards.Except(deck).Select(card => card.Title).OrderBy(title => title == shown[2]));
        Assert.IsType<MonsterEncounter>(BattleApp.Instance.CurrentEncounter);
    }

    [Fact]
    public void RestRestoresHealthAndSpellCharges() {
        TestGame.StartJourney("mage");
        Hero.Hp.Set(3);
        Hero.Spells.ForEach(spell => spell.Charges.Set(0));
        Session.Instance.Encounters.InsertCard(0, new PotionEncounter());
        TestGame.Swipe("@compass", false);

        // The healed amount in the message is max health less the 3 HP set above.
        Assert.Contains("Message: You rested and regained " + (Hero.Hp.Max - 3) + " HP", GamePlayer.Screen());
        Assert.Equal(Hero.Hp.Max, Hero.Hp.Current);
        Assert.NotEmpty(Hero.Spells);
        // NotEmpty comes first because All would pass on an empty list.
        Assert.All(Hero.Spells, spell => Assert.Equal(spell.Charges.Max, spell.Charges.Current));
    }

    [Fact]
    public void TrainingGivesXpByFloor() {
        Begin(new TrainingEncounter());
        // The 3 XP fill the first level's 2 and leave 1 over.
        Assert.Contains("Gained: +3 XP!", GamePlayer.Screen());
        Assert.Equal(1, Hero.Level);
        Assert.Equal(1, Session.Instance.Xp.Current);
    }
}
