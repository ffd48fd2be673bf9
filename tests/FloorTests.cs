/*
 * Checks how a floor is chosen and dealt. Swiping the compass picks the biome on that side, deals
 * its encounter pile and draws the first card. The tests read Session.Instance.Encounters to check
 * the pile's makeup, order and levels. DealFloor returns a whole dealt floor as one list with the
 * drawn card first; other tests trim the pile so a chosen kind is drawn next, then check what the
 * screen and the session show. The last tests call Procedural directly to check demon mode and the
 * boons offered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class FloorTests {
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void TheCompassPicksTheBiomeOnItsSideAndDealsItsFloor(bool right) {
        TestGame.StartJourney("warrior");
        var offered = Session.Instance.PotentialBiomes.Take(2).ToList();
        var screen = GamePlayer.Screen();
        // The first offered biome is listed on screen before the second.
        Assert.True(screen.IndexOf("Name: " + offered[0].Name) < screen.IndexOf("Name: " + offered[1].Name), screen);
        // The map's prefab has the first location on the left, the second on the right.
        var map = MapView.Instance;
        // The anchors are placed at known x positions, so the target's x shows which side was
        // chosen.
        map.LocationAnchors[0].transform.position = new Vector3(-300f, 200f, 0f);
        map.LocationAnchors[1].transform.position = new Vector3(300f, 200f, 0f);

        Engine.Swipe(Engine.Find(Compass.GAMEOBJECT_NAME), right);
        Assert.True(map.Target.activeSelf);
        Assert.Equal(right ? 300f : -300f, map.Target.transform.position.x);
        // RunUntilIdle must settle in under 100 steps, so the map's pulsing target must not count
        // as busy.
        Assert.True(GamePlayer.RunUntilIdle() < 100, "the map's pulsing target kept the player waiting");

        var chosen = offered[right ? 1 : 0];
        Assert.Same(chosen, Session.Instance.CurrentBiome);
        // The chosen biome leaves the offer list, and floor 0 opens with a monster from it. 17
        // cards stay in the pile after that draw, 18 in all.
        Assert.DoesNotContain(chosen, Session.Instance.PotentialBiomes);
        Assert.Equal(0, Session.Instance.CurrentFloor);
        var monster = Assert.IsType<MonsterEncounter>(BattleApp.Instance.CurrentEncounter);
        Assert.Contains(monster.MonsterName, chosen.MonsterIds);
        screen = GamePlayer.Screen();
        Assert.Contains("Title: Monster", screen);
        Assert.Contains("Name: " + Strings.StringById(monster.MonsterName), screen);
        Assert.DoesNotContain(Compass.GAMEOBJECT_NAME, screen);
        Assert.Equal(17, Session.Instance.Encounters.Cards.Count);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void TheNextEncounterIsDrawnAndBegunWithWhatIsLeftShown(bool right) {
        TestGame.StartJourney("warrior");
        TestGame.Swipe(Compass.GAMEOBJECT_NAME, false);
        var cards = Session.Instance.Encounters.Cards;
        // The first boon in the pile is moved to the top so it is the next card drawn.
        var boon = cards.First(card => card is BoonEncounter);
        cards.Remove(boon);
        cards.Insert(0, boon);
        // Rich and unhurt: every boon offered waits for the player (no instant rest or training).
        Session.Instance.Gold = 200;

        // A left swipe on the current monster flees it, so the boon is drawn next.
        TestGame.Swipe("EncounterCard", false);
        Assert.Same(boon, BattleApp.Instance.CurrentEncounter);
        int beforeBoss = cards.FindIndex(card => card is BossEncounter);
        // After the first draw the boss sits at pile index 15. Moving the boon to the top leaves
        // the boss there, and drawing the boon brings it to 14.
        Assert.Equal(14, beforeBoss);
        var screen = GamePlayer.Screen();
        Assert.Contains("Title: Choose one", screen);
        Assert.Contains("Remaining: " + beforeBoss, screen);
        // The pile shows no count of its own to contradict it.
        Assert.DoesNotContain(": " + cards.Count + "\n", screen.Replace("\r", ""));

        TestGame.Tap("EncountersButton");
        Assert.Contains(beforeBoss + " ENCOUNTERS REMAIN BEFORE THE BOSS", GamePlayer.Screen());

        // Each side opens the encounter named by that side's title, which must be one of four
        // kinds.
        var offered = right ? boon.RightTitle : boon.LeftTitle;
        TestGame.Swipe("EncounterCard", right);
        Assert.Equal(offered, BattleApp.Instance.CurrentEncounter.Title);
        Assert.Contains(BattleApp.Instance.CurrentEncounter.GetType(), new[] { typeof(UpgradeEncounter), typeof(TempleEncounter), typeof(ShopEncounter), typeof(TreasureEncounter) });
    }

    /// <summary>
    /// The whole floor as dealt: what was drawn first, then what is left.
    /// </summary>
    static List<EncounterCard> DealFloor(int floor, bool hardMode = false) {
        TestGame.StartJourney("warrior");
        // The floor number and hard mode are set before the compass swipe so the deal uses them.
        Session.Instance.CurrentFloor = floor;
        Session.Instance.IsHardMode = hardMode;
        TestGame.Swipe(Compass.GAMEOBJECT_NAME, false);
        return new[] { BattleApp.Instance.CurrentEncounter }.Concat(Session.Instance.Encounters.Cards).ToList();
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void AFloorHoldsRisingMonstersBoonsTwoEventsAndItsBoss(int floor) {
        var deck = DealFloor(floor);
        var biome = Session.Instance.CurrentBiome;
        // Monster levels are checked relative to a base of 3 per floor.
        int baseLevel = floor * 3;

        // 18 cards: 16 made up of monsters, boons and events, then the boss, then what follows it.
        Assert.Equal(18, deck.Count);
        Assert.IsType<MonsterEncounter>(deck[0]);
        Assert.IsType<MonsterEncounter>(deck[1]);
        var monsters = deck.Take(16).OfType<MonsterEncounter>().ToList();
        Assert.Equal(9, monsters.Count);
        // The first four monsters come in rising order; the other five may come in any order, so
        // they are sorted before comparing.
        Assert.Equal(new[] { 0, 0, 1, 1 }, monsters.Take(4).Select(m => m.MonsterLevel - baseLevel));
        Assert.Equal(new[] { 2, 2, 2, 3, 3 }, monsters.Skip(4).Select(m => m.MonsterLevel - baseLevel).OrderBy(level => level));
        Assert.All(monsters, m => Assert.Contains(m.MonsterName, biome.MonsterIds));
        Assert.All(monsters, m => Assert.False(GameData.Instance.MonsterDataForId(m.MonsterName).IsDemon));
        Assert.Equal(5, deck.Count(card => card is BoonEncounter));
        Assert.Equal(2, deck.Count(card => card is DecisionEncounter));

        var boss = Assert.IsType<BossEncounter>(deck[16]);
        Assert.Equal(biome.BossIds[0], boss.MonsterName);
        Assert.Equal(Stats.BossLevelForFloor(floor), boss.MonsterLevel);
        // Floor 0 ends with the next biome choice; floor 1 ends with the lich at floor 2's boss
        // level.
        if (floor == 0) {
            Assert.IsType<BiomeSelectionEvent>(deck[17]);
        } else {
            var lich = Assert.IsType<FinalBossEncounter>(deck[17]);
            Assert.Equal("lich", lich.MonsterName);
            Assert.Equal(Stats.BossLevelForFloor(2), lich.MonsterLevel);
        }
    }

    [Fact]
    public void DemonModeBringsDemonsToTheFloor() {
        var deck = DealFloor(0, true);
        var demons = new List<string>();
        for (int i = 0; i < 4; i++) {
            // Four more floors are generated in demon mode and their demons pooled, so the test
            // passes if any of the four deals contains a demon.
            demons.AddRange(Procedural.SetupEncountersForFloor(0).OfType<MonsterEncounter>().Select(m => m.MonsterName).Where(id => GameData.Instance.MonsterDataForId(id).IsDemon));
        }
        Assert.NotEmpty(demons);
        // Every demon comes from the current biome's monster list.
        Assert.All(demons, id => Assert.Contains(id, Session.Instance.CurrentBiome.MonsterIds));
    }

    [Fact]
    public void AfterTheBossTheNextMapOffersUnvisitedBiomesAndDealsTheLastFloor() {
        TestGame.StartJourney("warrior");
        TestGame.Swipe(Compass.GAMEOBJECT_NAME, true);
        var first = Session.Instance.CurrentBiome;
        var cards = Session.Instance.Encounters.Cards;
        // Keeps only the last card, skipping the rest of floor 0 and its boss so the biome choice
        // is drawn next.
        cards.RemoveRange(0, cards.Count - 1);

        TestGame.Swipe("EncounterCard", false);
        Assert.IsType<BiomeSelectionEvent>(BattleApp.Instance.CurrentEncounter);
        var screen = GamePlayer.Screen();
        Assert.Contains(Compass.GAMEOBJECT_NAME, screen);
        // The biome already visited is no longer offered.
        Assert.DoesNotContain("Name: " + first.Name, screen);
        var second = Session.Instance.PotentialBiomes[0];
        Assert.Contains("Name: " + second.Name, screen);

        TestGame.Swipe(Compass.GAMEOBJECT_NAME, false);
        Assert.Same(second, Session.Instance.CurrentBiome);
        Assert.Equal(1, Session.Instance.CurrentFloor);
        var monster = Assert.IsType<MonsterEncounter>(BattleApp.Instance.CurrentEncounter);
        // Floor 1 monsters start at 1 × 3 = 3, and the pile ends with the final boss.
        Assert.Equal(3, monster.MonsterLevel);
        Assert.IsType<FinalBossEncounter>(cards.Last());
    }

    [Theory]
    [InlineData(typeof(BossEncounter), 0)]
    [InlineData(typeof(FinalBossEncounter), 1)]
    [InlineData(typeof(DecisionEncounter), 0)]
    public void EachKindDealtBeginsWhenDrawn(Type kind, int floor) {
        DealFloor(floor);
        var cards = Session.Instance.Encounters.Cards;
        // Every card before the first one of that kind is removed, so that kind is drawn next
        // after the left swipe below.
        cards.RemoveRange(0, cards.FindIndex(card => card.GetType() == kind));
        var drawn = cards[0];

        TestGame.Swipe("EncounterCard", false);
        Assert.Same(drawn, BattleApp.Instance.CurrentEncounter);
        var screen = GamePlayer.Screen();
        Assert.Contains("EncounterCard", screen);
        // Boss branch: the health shown is the base for the boss's level, and there is no Flee
        // option. A final boss must also take this branch, because the other branch's cast only
        // fits a decision.
        if (drawn is BossEncounter boss) {
            Assert.Contains("Title: Boss", screen);
            Assert.Contains("Name: " + Strings.StringById(boss.MonsterName), screen);
            Assert.Contains("HealthText: " + Stats.BaseHpForLevel(boss.MonsterLevel), screen);
            Assert.DoesNotContain("Flee", screen);
        } else {
            Assert.Contains("Story: " + DecisionLookup.LookupByName(((DecisionEncounter)drawn).Id).Props.Title, screen);
        }
    }

    [Fact]
    public void ALevelUpGoesOnTopAndIsDrawnNext() {
        TestGame.StartJourney("warrior");
        TestGame.Swipe(Compass.GAMEOBJECT_NAME, false);
        var next = Session.Instance.Encounters.Cards[0];
        // Filling the XP bar puts a LevelUpEncounter on top of the pile.
        BattleApp.Instance.UpdateXp(Session.Instance.Xp.Max);
        Assert.IsType<LevelUpEncounter>(Session.Instance.Encounters.Cards[0]);

        TestGame.Swipe("EncounterCard", false);
        Assert.Contains("ChooseRewardButton", GamePlayer.Screen());
        // Drawing the level-up shows its reward button and leaves the card that was next still on
        // top.
        Assert.Same(next, Session.Instance.Encounters.Cards[0]);
    }

    [Fact]
    public void FleeingAMonsterRestsButABossIsFought() {
        TestGame.StartJourney("warrior");
        TestGame.Swipe(Compass.GAMEOBJECT_NAME, false);
        var hero = Session.Instance.Hero;
        hero.Hp.Set(3);
        var cards = Session.Instance.Encounters.Cards;
        // The pile is cut so the boss is the next card.
        cards.RemoveRange(0, cards.FindIndex(card => card is BossEncounter));

        TestGame.Swipe("EncounterCard", false);
        // Fleeing the monster heals PERCENT_HEALTH_FOR_FLEE of max HP, rounded down, on top of the
        // 3 HP.
        Assert.Equal(3 + (int)(hero.Hp.Max * Stats.PERCENT_HEALTH_FOR_FLEE), hero.Hp.Current);
        Assert.IsType<BossEncounter>(BattleApp.Instance.CurrentEncounter);

        // The same left swipe on a boss starts the battle instead of fleeing.
        TestGame.Swipe("EncounterCard", false);
        Assert.True(BattleApp.Instance.IsBattleGoing);
        Assert.Equal(((BossEncounter)BattleApp.Instance.CurrentEncounter).MonsterName, BattleApp.Instance.CurrentMonster.Id);
    }

    [Fact]
    public void ABoonOffersTwoDifferentBoonsTheHeroCanUse() {
        TestGame.StartJourney("warrior");
        TestGame.Swipe(Compass.GAMEOBJECT_NAME, false);
        var session = Session.Instance;
        // Each row sets the gold, the temples used and whether the hero is hurt; 30 draws per row
        // cover the random choices.
        foreach (var (gold, templesUsed, hurt) in new[] { (0, 0, false), (0, 1, true), (12, 2, true), (200, 3, false) }) {
            session.Gold = gold;
            session.TemplesUsed = templesUsed;
            session.Hero.Hp.Set(hurt ? 1 : session.Hero.Hp.Max);
            for (int i = 0; i < 30; i++) {
                var boons = Procedural.GenerateTwoUniqueBoons();
                Procedural.ReplaceBoonsIfNecessary(boons);
                Assert.Equal(2, boons.Count);
                Assert.NotEqual(boons[0].GetType(), boons[1].GetType());
                foreach (var boon in boons) {
                    // A potion is offered only to a hurt hero, and temples, shops and upgrades
                    // only when the gold covers their cost.
                    Assert.False(boon is PotionEncounter && !hurt);
                    Assert.False(boon is TempleEncounter && gold < Stats.GoldCostForTemple());
                    Assert.False(boon is ShopEncounter && gold < Stats.ShopGoldCostForCardLevel(session.CurrentFloor));
                    Assert.False(boon is UpgradeEncounter && gold < Stats.GoldCostForCardLevel(0));
                }
            }
        }
    }
}
