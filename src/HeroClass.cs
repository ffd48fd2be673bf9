/// <summary>
/// The playable heroes. The names are HeroFactory's method names and the Strings/Sprites keys, and
/// every value can be picked as the daily hero.
/// </summary>
public enum HeroClass {
    warrior,
    rogue,
    mage,
    priest,
    necromancer
}
