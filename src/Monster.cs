using System;
using System.Linq;

/// <summary>
/// An enemy built from its monster data at an encounter's level: base stats for the level, the
/// data's deck with some cards upgraded as the level asks, and the simple AI that plays for it.
/// </summary>
[Serializable]
public class Monster : Unit {
    public bool IsBoss;
    public bool IsDeathProcessed;

    public Monster(MonsterData data, int level) {
        Id = data.Id;
        Name = Strings.StringById(data.Id);
        SpriteName = Sprites.MONSTER_SPRITE_PATH + data.Id;
        LevelUpTo(level);

        data.Deck.ForEach(cardName => Deck.AddCard(AbilityFactory.AbilityWithName(cardName, this)));
        UpgradeCards(Stats.CardsToUpgradeForMonsterLevel(level));
        Deck.Shuffle();

        Ai = new DumbAi(this);
    }

    /// <summary>
    /// Raises random upgradable cards one level each, as many times as asked or until none is left.
    /// </summary>
    void UpgradeCards(int count) {
        var rng = Singleton<Session>.Instance.Rng;
        for (int i = 0; i < count; i++) {
            var upgradable = Deck.Cards.Where(card => card.CanBeUpgraded && card.Level < Stats.MAX_CARD_LEVEL).ToList();
            if (upgradable.Count == 0) {
                return;
            }
            upgradable[rng.Next(upgradable.Count)].Level++;
        }
    }
}
