/*
 * Plays battles through the same swipes, taps and key presses a player uses, then checks the text
 * from GamePlayer.Screen() against the game state. EnterBattle gives every test the same start.
 * SwipeCard plays (true) or skips (false) whichever card the hero shows, then clears tip overlays
 * so the next step sees the battle itself. The tests cover a full battle, the side views, turn
 * time, refused cards, damage types, both deaths and effect visuals.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class BattleTests {
    static Hero Hero => Session.Instance.Hero;
    static BattleApp App => BattleApp.Instance;

    /// <summary>
    /// A new journey up to the first monster's battle: the Rng is seeded, the hero's deck replaced
    /// when cards are named, the setup run, then the biome and the fight are chosen by swipes.
    /// </summary>
    static void EnterBattle(string heroClass = "warrior", Action setup = null, params string[] deck) {
        TestGame.StartJourney(heroClass);
        // The Rng is replaced after the journey starts and before the biome is chosen, so the
        // fight that follows draws from the same sequence on every run; the exact screens and
        // counts below count on it.
        Session.Instance.Rng = new System.Random(7);
        if (deck.Length > 0) {
            // The deck is cleared only when cards are named; otherwise the class's starting deck
            // stays, and the deck-view test reads it.
            Hero.Deck.Empty();
            foreach (var name in deck) {
                Hero.Deck.AddCard(AbilityFactory.AbilityWithName(name, Hero));
            }
        }
        setup?.Invoke();
        TestGame.Swipe("@compass", true);
        TestGame.Swipe("EncounterCard", true);
        DismissTips();
    }

    static void DismissTips() {
        // Tips may follow one another, so it keeps tapping until Engine.Find returns null.
        while (Engine.Find("TapToContinue") != null) {
            TestGame.Tap("TapToContinue");
        }
    }

    static void SwipeCard(bool play) {
        TestGame.Swipe(Hero.CurrentCard.View.name, play);
        DismissTips();
    }

    static string[] Attacks => Enumerable.Repeat("Attack", 10).ToArray();

    [Fact]
    public void AMonsterBattleIsPlayedToItsEndWithSwipes() {
        EnterBattle();
        var monster = App.CurrentMonster;
        var screen = GamePlayer.Screen();
        Assert.Contains("Name: " + monster.Name + "\nHealthText: 5/5", screen.Replace("\r", ""));
        Assert.Contains("TimeLeft: 2@", screen);

        string killScreen = null;
        // Capped at 80 steps so a stalled battle fails the asserts instead of hanging. The screen
        // is saved when the continue button shows with the monster at 0 HP, because tapping it
        // moves past the reward text.
        for (int i = 0; i < 80 && App.IsBattleGoing; i++) {
            if (Engine.Find(Ui.CONTINUE_BUTTON) != null) {
                if (monster.Hp.Current == 0) {
                    killScreen = GamePlayer.Screen();
                }
                TestGame.Tap(Ui.CONTINUE_BUTTON);
            } else {
                var card = Hero.CurrentCard;
                // A card paid in stamina is played only when current stamina covers its cached
                // cost and is skipped otherwise, so a refusal never stalls the loop; cards paid
                // any other way are always played.
                SwipeCard(card.CostType != CostType.Stamina || Hero.Stamina.Current >= card.CachedCost);
            }
        }

        Assert.False(App.IsBattleGoing);
        Assert.True(Hero.Hp.Current > 0);
        Assert.NotNull(killScreen);
        Assert.Contains("Gained: +1 XP!", killScreen);
        Assert.Equal(1, Session.Instance.MonstersDefeated);
        Assert.Equal(1, Session.Instance.Xp.Current);
        Assert.Contains("Value: 2", GamePlayer.Screen());
        // The encounter card showing again means play went back to choosing an encounter.
        Assert.NotNull(Engine.Find("EncounterCard"));
    }

    [Fact]
    public void TheDeckViewCharacterSheetTooltipsAndRecapOpenAndClose() {
        EnterBattle();
        TestGame.Tap("DeckButton");
        var screen = GamePlayer.Screen();
        Assert.Contains("Title: Current Deck", screen);
        Assert.Contains("Mighty Swing 1", screen);

        // Card entries are named by title and a number; tapping one opens its tooltip, and tapping
        // the tooltip closes it.
        TestGame.Tap("Block 1");
        Assert.Contains("Block: Damage taken is reduced to 0 until Block runs out", GamePlayer.Screen());
        TestGame.Tap("TooltipView");
        Assert.Null(Engine.Find("TooltipView"));
        TestGame.Tap("CloseButton");
        Assert.DoesNotContain("Current Deck", GamePlayer.Screen());

        // Tapping this object opens the character sheet: full health 10/10 and 0 of 2 XP at the
        // start.
        TestGame.Tap("Bruno");
        screen = GamePlayer.Screen();
        Assert.Contains("Health: 10/10", screen);
        Assert.Contains("Experience: 0/2", screen);
        TestGame.Tap("CloseButton");
        Assert.DoesNotContain("Experience: 0/2", GamePlayer.Screen());

        while (Engine.Find(Ui.RECAP_BUTTON) == null) {
            SwipeCard(false);
        }
        TestGame.Tap(Ui.RECAP_BUTTON);
        Assert.Equal(3, GamePlayer.Screen().Split('\n').Count(line => line.StartsWith("ExtraInfo: <-")));
        // The same button toggles the recap: the second tap hides every line.
        TestGame.Tap(Ui.RECAP_BUTTON);
        Assert.DoesNotContain("ExtraInfo:", GamePlayer.Screen());
    }

    [Fact]
    public void TurnsAlternateAndEachDrawSpendsTheTurnsTime() {
        EnterBattle(deck: Attacks);
        // The monster (of a biome chosen at random) plays plain attacks, so its turn leaves the
        // hero's time alone.
        var monster = App.CurrentMonster;
        monster.Deck.Empty();
        foreach (var name in Attacks) {
            monster.Deck.AddCard(AbilityFactory.AbilityWithName(name, monster));
        }
        Assert.Same(Hero, App.CurrentPlayer);
        Assert.Equal(2, App.Time);

        // Each skip costs one time unit: 2 to 1, then 1 to 0. A third skip at 0 leaves no card on
        // show, and all three land in the recap's Skipped.
        SwipeCard(false);
        Assert.Contains("TimeLeft: 1@", GamePlayer.Screen());
        SwipeCard(false);
        Assert.Equal(0, App.Time);
        SwipeCard(false);
        Assert.Null(Hero.CurrentCard);
        Assert.Equal(3, Session.Instance.CurrentRecap.Skipped.Count);
        Assert.IsType<WaitForNextTurnInputState>(InputManager.Instance.State);

        TestGame.Tap(Ui.CONTINUE_BUTTON);
        Assert.Same(monster, App.CurrentPlayer);
        Assert.NotNull(Engine.Find(Ui.CONTINUE_BUTTON));
        var recap = Session.Instance.CurrentRecap;
        Assert.True(recap.Played.Count + recap.Skipped.Count >= monster.CurrentSpeed);

        // Here the D key hands the turn back; the hero has 2 time again and a drawn card.
        GamePlayer.Key(KeyCode.D);
        Assert.Same(Hero, App.CurrentPlayer);
        Assert.Equal(2, App.Time);
        Assert.NotNull(Hero.CurrentCard);
    }

    [Theory]
    [InlineData("warrior", "Attack", "Not enough stamina!")]
    [InlineData("mage", "Fireball", "Not enough charges!")]
    public void ACardTheHeroCannotPayForIsRefused(string heroClass, string cardName, string reason) {
        // A stamina max of 2 and every spell at 0 charges leave neither class able to pay. Two
        // copies keep a second card behind the refused one.
        EnterBattle(heroClass, () => {
            Hero.Stamina.UpdateMax(2);
            Hero.Spells.ForEach(spell => spell.Charges.Set(0));
        }, cardName, cardName);
        var card = Hero.CurrentCard;

        SwipeCard(true);
        Assert.Contains("Message: " + reason, GamePlayer.Screen());
        // A refusal changes nothing: the same card is on show, no stamina is spent, there is no
        // damage and no play is recorded.
        Assert.Same(card, Hero.CurrentCard);
        Assert.Equal(2, Hero.Stamina.Current);
        Assert.Equal(5, App.CurrentMonster.Hp.Current);
        Assert.Empty(Session.Instance.CurrentRecap.Played);

        SwipeCard(false);
        Assert.Contains(card, Session.Instance.CurrentRecap.Skipped);
    }

    [Fact]
    public void APlayedSpellShowsItsChargesLeft() {
        EnterBattle("mage", deck: new[] { "Fireball", "Fireball" });
        SwipeCard(true);
        Assert.Contains("Charges: 1/2", GamePlayer.Screen());
    }

    [Theory]
    [InlineData(DamageType.Basic, DamageType.None, 1)]
    [InlineData(DamageType.None, DamageType.Basic, 4)]
    [InlineData(DamageType.Fire, DamageType.Physical, 2)]
    public void AttackDamageFollowsTheTargetsResistanceAndWeakness(DamageType resistance, DamageType weakness, int damage) {
        EnterBattle(deck: Attacks);
        App.CurrentMonster.Resistance = resistance;
        App.CurrentMonster.Weakness = weakness;

        SwipeCard(true);
        Assert.Equal(5 - damage, App.CurrentMonster.Hp.Current);
        // The Attack costs 3 of the hero's 8 stamina whatever damage it deals.
        Assert.Equal(8 - 3, Hero.Stamina.Current);
        Assert.Contains("Message: -" + damage + " HP", GamePlayer.Screen());
    }

    [Fact]
    public void TheMonstersDeathGivesGoldAndXpAndALevelUpWhenDue() {
        // XP starts at 1, so the kill's +1 fills the level's 2 and levels the hero up; at 1 HP the
        // monster dies to one Attack.
        EnterBattle(setup: () => Session.Instance.Xp.Set(1), deck: Attacks);
        App.CurrentMonster.Hp.Set(1);

        SwipeCard(true);
        var screen = GamePlayer.Screen();
        Assert.Contains("Gained: +1 XP!", screen);
        Assert.Contains("Value: 2", screen);
        // After the level-up, XP resets to 0 of 4, max health is 13, and a LevelUpEncounter is
        // placed first in the encounter list.
        Assert.Equal(1, Hero.Level);
        Assert.Equal(13, Hero.Hp.Max);
        Assert.Equal(0, Session.Instance.Xp.Current);
        Assert.Equal(4, Session.Instance.Xp.Max);
        Assert.IsType<LevelUpEncounter>(Session.Instance.Encounters.Cards[0]);

        TestGame.Tap(Ui.CONTINUE_BUTTON);
        Assert.False(App.IsBattleGoing);
        Assert.NotNull(UnityEngine.Object.FindObjectOfType<LevelUpDialog>());
    }

    [Fact]
    public void TheHerosDeathEndsTheRunOnTheDefeatScreen() {
        // At 1 HP and only skipping, the hero is finished by the monster's turns, within 60 steps
        // at most.
        EnterBattle(setup: () => Hero.Hp.Set(1), deck: Attacks);
        for (int i = 0; i < 60 && Hero.Hp.Current > 0; i++) {
            if (Engine.Find(Ui.CONTINUE_BUTTON) != null) {
                TestGame.Tap(Ui.CONTINUE_BUTTON);
            } else {
                SwipeCard(false);
            }
        }
        Assert.Equal(0, Hero.Hp.Current);

        TestGame.Tap(Ui.CONTINUE_BUTTON);
        var screen = GamePlayer.Screen();
        Assert.Contains("Title: DEFEAT!", screen);
        Assert.Contains("MainMenuButton", screen);
        Assert.False(Session.Instance.IsSaved);

        TestGame.Tap("MainMenuButton");
        Assert.NotNull(Engine.Find("StartButton"));
    }

    [Fact]
    public void AMonsterKilledByPoisonAtItsTurnsStartMakesNoChoiceAndLoses() {
        EnterBattle(deck: Attacks);
        var monster = App.CurrentMonster;
        monster.Deck.Empty();
        monster.Deck.AddCard(AbilityFactory.AbilityWithName("SwigOGrog", monster));
        monster.Hp.Set(1);
        // The monster has 1 HP and SwigOGrog as its only card; the poison is expected to kill it
        // as its turn begins, before anything is played.
        monster.ApplyEffect(new PoisonedEffect(2, null, null));
        while (Engine.Find(Ui.CONTINUE_BUTTON) == null) {
            SwipeCard(false);
        }

        TestGame.Tap(Ui.CONTINUE_BUTTON);
        Assert.Equal(0, monster.Hp.Current);
        Assert.Empty(Session.Instance.CurrentRecap.Played);
        Assert.Contains("Gained: +1 XP!", GamePlayer.Screen());

        TestGame.Tap(Ui.CONTINUE_BUTTON);
        // No FATAL text and a fresh encounter card show that the battle closed normally after that
        // death.
        Assert.DoesNotContain("FATAL", GamePlayer.Screen());
        Assert.NotNull(Engine.Find("EncounterCard"));
    }

    [Fact]
    public void ADebuffStoneLandsRedWithItsDustJustBehindIt() {
        EnterBattle(deck: Attacks);
        var poison = new PoisonedEffect(2, null, null);
        App.CurrentMonster.ApplyEffect(poison);
        var stone = poison.View.transform;
        DustExplosion dust = null;
        // Steps frames at 1/60 s, up to 120 of them (two seconds), until a DustExplosion appears
        // under the stone's parent.
        for (int i = 0; i < 120 && dust == null; i++) {
            Engine.Frame(1 / 60f);
            dust = stone.parent.GetComponentInChildren<DustExplosion>();
        }
        // One sibling index lower puts the dust right before the stone among the parent's
        // children.
        Assert.Equal(stone.GetSiblingIndex() - 1, dust.transform.GetSiblingIndex());
        Assert.True(poison.View.Icon.color.r > poison.View.Icon.color.g);
    }
}
