/*
 * Fights battles with chosen cards and checks card rules through what each side loses or gains.
 * StartBattle begins the fight with the cards added, gives both sides 50 HP and starts gathering
 * logged errors. Draw and Play put the wanted card on top of the hero's deck, add one time unit
 * and swipe, so a test picks exactly what is drawn and played next whatever the shuffle. EndTurn
 * and AwaitHeroTurn get through the monster's turn by tapping continue or waiting. If the hero's
 * turn never returns, they fail with the screen and the logged errors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 15: every card is built by name and plays in a battle; then the rules the cards written from
/// AbilityFactory rest on, each seen in a battle the player fights as the warrior.
/// </summary>
public class CardTests {
    static Hero Hero => Session.Instance.Hero;
    static Monster Monster => BattleApp.Instance.CurrentMonster;

    static List<string> FactoryNames() {
        // Every public static AbilityFactory method with no parameters that returns AbilityData
        // yields its method name, which the tests then pass to AbilityWithName as a card name.
        return typeof(AbilityFactory).GetMethods().Where(m => m.IsStatic && m.ReturnType == typeof(AbilityData) && m.GetParameters().Length == 0).Select(m => m.Name).ToList();
    }

    /// <summary>
    /// The list the latest CollectErrors call handed out, read by AwaitHeroTurn's failure message
    /// and cleared by the every-card test.
    /// </summary>
    static List<string> _errors = new List<string>();

    /// <summary>
    /// Exceptions and errors the game logs from now on (a fresh start drops the listener).
    /// </summary>
    static List<string> CollectErrors() {
        // Each call adds one more log handler, writing into the new list; handlers from earlier
        // calls keep their own earlier lists, and _errors points only at the newest.
        var errors = _errors = new List<string>();
        Application.logMessageReceived += (condition, stackTrace, type) => {
            if (type == LogType.Exception || type == LogType.Error) {
                errors.Add(condition + " " + stackTrace);
            }
        };
        return errors;
    }

    /// <summary>
    /// A warrior's journey with these cards added to the deck, fighting the floor's first monster;
    /// both sides get health enough to last the test. Cards that only live for a battle (minions,
    /// bombs, curses) join the deck once the battle has begun, as their summoners add them.
    /// </summary>
    static List<AbilityData> StartBattle(params string[] cards) {
        TestGame.StartJourney("warrior");
        var added = cards.Select(name => AbilityFactory.AbilityWithName(name, Hero)).ToList();
        added.Where(card => !card.IsDestroyedAfterBattle).ToList().ForEach(card => Hero.Deck.AddCard(card));
        TestGame.Swipe("@compass", false);
        TestGame.Swipe("EncounterCard", true);
        added.Where(card => card.IsDestroyedAfterBattle).ToList().ForEach(card => Hero.Deck.AddCard(card));
        DismissTips();
        foreach (var unit in new Unit[] { Hero, Monster }) {
            unit.Hp.RawMax = 50;
            unit.Hp.Set(50);
        }
        // Errors are gathered only from here on, after the setup swipes and health changes.
        CollectErrors();
        return added;
    }

    static void DismissTips() {
        while (Engine.Find("TapToContinue") != null) {
            TestGame.Tap("TapToContinue");
        }
    }

    static void MoveToTop(Unit unit, AbilityData card) {
        // The card is taken from both the deck and the discard so it ends up in one place only,
        // then inserted at index 0, the top.
        unit.Deck.RemoveCard(card);
        unit.Discard.RemoveCard(card);
        unit.Deck.InsertCard(0, card);
    }

    static void Swipe(AbilityData card, bool right) {
        Engine.Swipe(card.View.gameObject, right);
        // RunUntilIdle lets queued animations and actions finish before tips are dismissed and
        // state is read.
        GamePlayer.RunUntilIdle();
        DismissTips();
    }

    /// <summary>
    /// The player skips the card on show so that this one, put on top of the deck, is drawn next.
    /// </summary>
    static void Draw(AbilityData card) {
        // The card is already on show; skipping it would discard it.
        if (Hero.CurrentCard == card) {
            return;
        }
        MoveToTop(Hero, card);
        // One extra time unit pays for the skip, so the turn does not end before the wanted card
        // is drawn.
        BattleApp.Instance.AddTime(1);
        Swipe(Hero.CurrentCard, false);
    }

    /// <summary>
    /// The player plays the card; when `next` is given, it is the card drawn after the play.
    /// </summary>
    static void Play(AbilityData card, AbilityData next = null) {
        Draw(card);
        if (next != null) {
            // Next goes on top only once the played card is on show, so it is drawn after the play
            // and not before.
            MoveToTop(Hero, next);
        }
        // Another time unit pays for the play, so the turn goes on and the card after it is drawn.
        BattleApp.Instance.AddTime(1);
        Swipe(card, true);
    }

    /// <summary>
    /// A skipped Battle Stance leaves armor (block) on the hero; tests of the hero's hurts drop it.
    /// </summary>
    static void RemoveHeroBlock() {
        var block = Hero.EffectWithType(typeof(BlockBuff));
        if (block != null) {
            Hero.RemoveEffect(block);
        }
    }

    /// <summary>
    /// The player skips cards until the turn's time is spent and taps continue: the monster plays
    /// its turn and the hero's next turn begins.
    /// </summary>
    static void EndTurn() {
        for (int i = 0; Engine.Find("continuebutton") == null; i++) {
            Assert.True(i < 20 && Hero.CurrentCard != null, "the turn does not end\n" + GamePlayer.Screen());
            Swipe(Hero.CurrentCard, false);
        }
        AwaitHeroTurn();
    }

    static void AwaitHeroTurn() {
        // Repeats until the hero is the current player with a card on show. It taps continue when
        // the button exists and otherwise waits one unit. After 20 tries it fails, printing the
        // screen and the logged errors.
        for (int i = 0; BattleApp.Instance.CurrentPlayer != Hero || Hero.CurrentCard == null; i++) {
            Assert.True(i < 20, "the hero's turn does not come\n" + GamePlayer.Screen() + string.Join("\n", _errors));
            if (Engine.Find("continuebutton") != null) {
                TestGame.Tap("continuebutton");
            } else {
                GamePlayer.Wait(1);
            }
            DismissTips();
        }
    }

    [Fact]
    public void EveryCardIsCreatedByNameAndPlayedInABattle() {
        var names = FactoryNames();
        var cards = StartBattle(names.ToArray());
        var notPlayed = new List<string>();
        for (int i = 0; i < cards.Count; i++) {
            var card = cards[i];
            // Both sides are topped up before every card (hero 500 HP and 50 stamina, monster 500
            // HP), so earlier cards' damage or costs neither end the battle nor leave this card
            // unpaid.
            AwaitHeroTurn();
            Hero.Hp.RawMax = 500;
            Hero.Hp.Set(500);
            Hero.Stamina.RawMax = 50;
            Hero.Stamina.Set(50);
            Monster.Hp.RawMax = 500;
            Monster.Hp.Set(500);
            Draw(card);
            // Minions, curses and blessings act when drawn and leave; the rest are played.
            if (Hero.CurrentCard == card && card.Effect.IsPlayable) {
                // A brace left in the description means a placeholder was not filled.
                Assert.DoesNotContain("{", card.Description);
                Play(card);
                // A card that restores charges opens this dialog; its first offered card is picked
                // and confirmed so the battle can go on.
                var dialog = UnityEngine.Object.FindObjectOfType<RestoreChargesDialog>();
                if (dialog != null) {
                    Engine.Tap(dialog.CardsContainer.GetComponentsInChildren<AbilityCard>()[0].gameObject);
                    TestGame.Tap("ConfirmButton");
                }
                // A play counts only if the recap's Played holds the card.
                if (!Session.Instance.CurrentRecap.Played.Contains(card)) {
                    notPlayed.Add(names[i]);
                }
            } else if (Hero.Deck.Cards.Contains(card)) {
                notPlayed.Add(names[i]);
            }
            // Errors logged while this card was handled go under its name and are cleared before
            // the next card.
            if (_errors.Count > 0) {
                notPlayed.Add(names[i] + ": " + string.Join("\n", _errors));
                _errors.Clear();
            }
        }
        Assert.Empty(notPlayed);
    }

    [Fact]
    public void EveryCardNameTheGameUsesResolvesAndDescribesEachLevel() {
        TestGame.StartJourney("warrior");
        var errors = CollectErrors();
        var names = new List<string>();
        foreach (var file in new[] { "hero_decks", "monsters", "loot_tables", "unlockable_cards", "potions", "equipment" }) {
            // Takes the first comma field of each line of the six data assets, skipping blank
            // lines and lines starting with #.
            names.AddRange(Resources.Load<TextAsset>("data/" + file).text.Split('\n').Select(line => line.Trim()).Where(line => line.Length > 0 && !line.StartsWith("#")).Select(line => line.Split(',')[0]));
        }
        foreach (var file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "../../../../src"), "*.cs")) {
            // Adds every string literal passed to AbilityWithName in the source files, found by
            // regex in the src folder four levels above the base directory.
            names.AddRange(Regex.Matches(File.ReadAllText(file), "AbilityWithName\\s*\\(\\s*\"([^\"]+)\"").Select(match => match.Groups[1].Value));
        }
        Assert.Contains("festiveSkeleton", names);
        // Each distinct name must resolve even when no owner is given.
        Assert.All(names.Distinct(), name => Assert.NotNull(AbilityFactory.AbilityWithName(name)));

        foreach (var name in FactoryNames()) {
            var card = AbilityFactory.AbilityWithName(name, Hero);
            // Every level from 0 through MAX_CARD_LEVEL is set, and both the current and the
            // next-level text are checked for unfilled braces.
            for (int level = 0; level <= Stats.MAX_CARD_LEVEL; level++) {
                card.Level = level;
                Assert.DoesNotContain("{", card.Description + card.NextLevelDescription);
                // Haunt is not in use ("not currently used") and has no text.
                Assert.True(name == "Haunt" || card.Description.Length > 0, name);
            }
        }
        Assert.Empty(errors);
    }

    [Theory]
    [InlineData("Sword", "Attack", 3, 0)]
    [InlineData("Trident", "Attack", 4, 0)]
    [InlineData("Trident", "Kick", 3, 0)]
    [InlineData("SwigOGrog", "Attack", 4, 2)]
    [InlineData("SwigOGrog", "IceBolt", 2, 0)]
    public void HitBonusesGoOnlyToTheHitsTheirTextNames(string bonusCard, string attack, int damage, int selfDamage) {
        var cards = StartBattle(bonusCard, attack);
        Play(cards[0]);
        // Health is read after the bonus card is played, so only the second card's effect is
        // measured.
        int monsterHp = Monster.Hp.Current;
        int heroHp = Hero.Hp.Current;
        Play(cards[1]);
        Assert.Equal(damage, monsterHp - Monster.Hp.Current);
        Assert.Equal(selfDamage, heroHp - Hero.Hp.Current);
    }

    [Theory]
    [InlineData("TailWhip", "Tail Whip 1", typeof(TailWhipEffect.Debuff), -1, 0)]
    [InlineData("WinterWinds", "Frozen 2", typeof(FrozenBuff), -2, 2)]
    public void TheTargetIsWeakenedForItsNextTurnOnly(string name, string label, Type debuff, int bonusDamage, int timeLost) {
        var card = StartBattle(name)[0];
        Monster.Speed.RawMax = 4;
        Monster.Speed.Set(4);
        int monsterBonusDamage = 0;
        int monsterTime = 0;
        // Reads the monster's bonus damage and time as its turn begins, while the debuff is in
        // force. Tail Whip should give -1 damage and 4 time, Winter Winds -2 and 2. Once the turn
        // is over the debuff must be gone.
        BattleApp.Instance.NextTurnBegun += player => {
            if (player == Monster) {
                monsterBonusDamage = Monster.BonusDamage;
                monsterTime = Monster.CurrentSpeed;
            }
        };
        Play(card);
        Assert.Contains("Label: " + label, GamePlayer.Screen());
        EndTurn();
        Assert.Equal(bonusDamage, monsterBonusDamage);
        Assert.Equal(4 - timeLost, monsterTime);
        Assert.False(Monster.HasEffectType(debuff));
    }

    [Fact]
    public void ScorchLeavesTheTargetTakingHalfAgainFromFire() {
        var cards = StartBattle("Scorch", "Fireball", "Attack");
        Play(cards[0]);
        Assert.Contains("Label: Vulnerable 1", GamePlayer.Screen());
        int monsterHp = Monster.Hp.Current;
        Play(cards[1]);
        // After Scorch the Fireball is expected to take 6 and the Attack 2.
        Assert.Equal(6, monsterHp - Monster.Hp.Current);
        monsterHp = Monster.Hp.Current;
        Play(cards[2]);
        Assert.Equal(2, monsterHp - Monster.Hp.Current);
    }

    [Fact]
    public void WitchsBrewBleedsAndPoisonsTheTarget() {
        Play(StartBattle("WitchsBrew")[0]);
        var screen = GamePlayer.Screen();
        Assert.Contains("Label: Bleeding 2", screen);
        Assert.Contains("Label: Poison (2) 2", screen);
    }

    [Fact]
    public void ToughHideStopsBasicAttacksOnly() {
        var cards = StartBattle("Attack", "Kick");
        // ToughHide and Taunt sit on top of the monster's deck, so its turn plays them; afterwards
        // an Attack does nothing and a Kick still deals 3.
        Monster.Deck.InsertCard(0, AbilityFactory.AbilityWithName("ToughHide", Monster));
        Monster.Deck.InsertCard(1, AbilityFactory.AbilityWithName("Taunt", Monster));
        EndTurn();
        Assert.Contains("Label: Tough Hide 1", GamePlayer.Screen());
        int monsterHp = Monster.Hp.Current;
        Play(cards[0]);
        Assert.Equal(monsterHp, Monster.Hp.Current);
        Play(cards[1]);
        Assert.Equal(monsterHp - 3, Monster.Hp.Current);
    }

    [Fact]
    public void TauntGivesStaminaWhenTheHolderIsHit() {
        var cards = StartBattle("Taunt", "BurningBlood");
        // Taunt is drawn first so the block can be dropped and stamina set to 2 while it is on
        // show; BurningBlood is then the card drawn after the play.
        Draw(cards[0]);
        RemoveHeroBlock();
        Hero.Stamina.Set(2);
        Play(cards[0], cards[1]);
        Assert.Contains("Label: Taunt 1", GamePlayer.Screen());
        Assert.Equal(4 + 1, Hero.Stamina.Current);
    }

    [Fact]
    public void SunlightCuirassGivesBlockWhenTheHolderHeals() {
        var cards = StartBattle("SunlightCuirass", "Heal");
        Play(cards[0]);
        Draw(cards[1]);
        Hero.Hp.Set(2);
        // The block is read after Heal is on show, so only the +2 from the heal is measured; the
        // heal takes 2 HP to 6.
        int block = Hero.EffectWithType(typeof(BlockBuff))?.Duration ?? 0;
        BattleApp.Instance.AddTime(1);
        Swipe(cards[1], true);
        Assert.Equal(6, Hero.Hp.Current);
        Assert.Contains("Label: Block " + (block + 2), GamePlayer.Screen());
    }

    [Fact]
    public void TombstoneHitsTheOpponentWhenItsDrawEmptiesItsDeck() {
        Play(StartBattle("Tombstone")[0]);
        Monster.Deck.Empty();
        Monster.Discard.Empty();
        // The monster has one Taunt in its deck and two in its discard; the draw that empties its
        // deck is expected to cost it 4 HP.
        Monster.Deck.AddCard(AbilityFactory.AbilityWithName("Taunt", Monster));
        Monster.Discard.AddCard(AbilityFactory.AbilityWithName("Taunt", Monster));
        Monster.Discard.AddCard(AbilityFactory.AbilityWithName("Taunt", Monster));
        int monsterHp = Monster.Hp.Current;
        EndTurn();
        Assert.Equal(monsterHp - 4, Monster.Hp.Current);
    }

    [Fact]
    public void AWraithDrainsWhoeverDrawsItAndIsDestroyed() {
        var cards = StartBattle("SummonWraith", "Wraith");
        var wraith = cards[1];
        Draw(cards[0]);
        RemoveHeroBlock();
        Monster.Stamina.Set(2);
        Monster.Hp.Set(40);
        int heroStamina = Hero.Stamina.Current;
        int heroHp = Hero.Hp.Current;
        // The wraith goes on top during the play, so the hero draws it next. The hero should lose
        // 1 stamina and 2 HP, the monster's stamina go from 2 to 3 and its HP from 40 to 42, and
        // one Wraith end up in the monster's deck.
        Play(cards[0], wraith);
        Assert.Single(Monster.Deck.Cards, card => card.Title == Strings.CARD_WRAITH);
        Assert.Equal(heroStamina - 1, Hero.Stamina.Current);
        Assert.Equal(heroHp - 2, Hero.Hp.Current);
        Assert.Equal(3, Monster.Stamina.Current);
        Assert.Equal(42, Monster.Hp.Current);
        Assert.DoesNotContain(wraith, Hero.AllCards);
        Assert.NotNull(Hero.CurrentCard);
    }

    [Fact]
    public void ZapDealsDamagePerChargeDoubledWhenFull() {
        var zap = StartBattle("Zap")[0];
        int monsterHp = Monster.Hp.Current;
        Play(zap);
        // With full charges the first play should deal 3 * 2; the second, with charges no longer
        // full, 2.
        Assert.Equal(3 * 2, monsterHp - Monster.Hp.Current);
        monsterHp = Monster.Hp.Current;
        Play(zap);
        Assert.Equal(2, monsterHp - Monster.Hp.Current);
    }

    [Fact]
    public void VeteranStrikeLosesTwoForEachAttackPlayedThisTurn() {
        var cards = StartBattle("Attack", "VeteranStrike");
        Play(cards[0]);
        Draw(cards[1]);
        // One Attack played this turn leaves VeteranStrike at 6 - 2 = 4, both shown on the card
        // and dealt.
        Assert.Contains("Description: Deal *4* damage.  (Deal 6 damage, -2 for each basic 'Attack' card played)", GamePlayer.Screen());
        int monsterHp = Monster.Hp.Current;
        Play(cards[1]);
        Assert.Equal(4, monsterHp - Monster.Hp.Current);
    }

    [Theory]
    [InlineData(50, 4)]
    [InlineData(9, 7)]
    public void TrampleHitsHarderWhenTheHolderHasMoreHealth(int monsterHp, int damage) {
        var trample = StartBattle("Trample")[0];
        Monster.Hp.Set(monsterHp);
        Play(trample);
        Assert.Equal(damage, monsterHp - Monster.Hp.Current);
    }

    [Fact]
    public void WarmBloodedHealsPerFireSpellAndRechargesAFireSpell() {
        var cards = StartBattle("WarmBlooded", "Fireball", "Fireball", "IceBolt");
        // Fireball and IceBolt are played first so both have spent charges. Two Fireballs in the
        // deck make the heal 3 + 2 = 5, taking 2 HP to 7, and only the spent Fire spell is offered
        // for recharge.
        Play(cards[1]);
        Play(cards[3]);
        Hero.Hp.Set(2);
        Draw(cards[0]);
        Assert.Contains("Description: Gain *5* HP (Gain 3 HP + 1 HP for each Fire spell in your deck", GamePlayer.Screen());
        Play(cards[0]);
        Assert.Equal(7, Hero.Hp.Current);
        var dialog = UnityEngine.Object.FindObjectOfType<RestoreChargesDialog>();
        var choices = dialog.CardsContainer.GetComponentsInChildren<AbilityCard>();
        Assert.Equal(new[] { cards[1] }, choices.Select(choice => choice.Data));
        TestGame.Tap(choices[0].gameObject.name);
        TestGame.Tap("ConfirmButton");
        Assert.True((cards[1] as Spell).Charges.IsMax);
        Assert.False((cards[3] as Spell).Charges.IsMax);
    }

    [Fact]
    public void TakeFlightGivesDodgeAndRechargesEverySpell() {
        var cards = StartBattle("TakeFlight", "Fireball", "IceBolt");
        // Both spells are spent before TakeFlight so their refill can be seen.
        Play(cards[1]);
        Play(cards[2]);
        Play(cards[0]);
        Assert.True(Hero.Spells.All(spell => spell.Charges.IsMax));
        Assert.Equal(20, (Hero.EffectWithType(typeof(DodgeBuff)) as DodgeBuff).DodgePercentage);
    }

    [Fact]
    public void ADrawThatLeavesAtOnceEndsCleanlyBesideTheBatKing() {
        Play(StartBattle("BatKing")[0]);
        // Two cards go on top of the monster's deck and a Taunt into its discard. After its turn
        // the deck should be 2 cards smaller and the discard 1 larger.
        Monster.Deck.InsertCard(0, AbilityFactory.AbilityWithName("Taunt", Monster));
        Monster.Deck.InsertCard(1, AbilityFactory.AbilityWithName("ChillOut", Monster));
        Monster.Discard.AddCard(AbilityFactory.AbilityWithName("Taunt", Monster));
        int deck = Monster.Deck.Cards.Count;
        int discard = Monster.Discard.Cards.Count;
        EndTurn();
        Assert.Equal(deck - 2, Monster.Deck.Cards.Count);
        Assert.Equal(discard + 1, Monster.Discard.Cards.Count);
    }
}
