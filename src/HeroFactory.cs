/*
 * Builds new heroes for each class. Each public method delegates to BaseHero, which levels the
 * hero to 0, sets its name and sprite from the class name, loads the starting deck and unlockable
 * cards, then shuffles the deck.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class HeroFactory : MonoBehaviour {
  public static Hero warrior() {
    var hero = BaseHero(HeroClass.warrior);

    return hero;
  }

  public static Hero rogue() {
    var hero = BaseHero(HeroClass.rogue);
    return hero;
  }

  public static Hero mage() {
    var hero = BaseHero(HeroClass.mage);

    return hero;
  }

  public static Hero priest() {
    var hero = BaseHero(HeroClass.priest);

    return hero;
  }

  public static Hero necromancer() {
    var hero = BaseHero(HeroClass.necromancer);
    return hero;
  }

  private static Hero BaseHero(HeroClass heroClass) {
    Hero hero = new Hero();

    hero.HeroClass = heroClass;
    hero.LevelUpTo(0);
    hero.Name = Strings.StringById(heroClass.ToString());
    hero.SpriteName = Sprites.CHARACTER_UI_PATH + heroClass.ToString();

    hero.Deck = GameData.Instance.StartingDeckForHero(heroClass, hero);
    hero.UnlockableCards.AddRange(GameData.Instance.UnlockableCardsForClass[heroClass]);

    hero.Deck.Shuffle();

    return hero;
  }

  public static Hero CreateHero(HeroClass heroClass) {
    // Reflection finds the public static method whose name equals the enum's ToString text, so
    // each HeroClass member needs a method with exactly that name and case.
    return typeof(HeroFactory).GetMethod(heroClass.ToString()).Invoke(null, null) as Hero;
  }
}
