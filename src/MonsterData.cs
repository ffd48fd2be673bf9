using System;
using System.Collections.Generic;

/// <summary>
/// One monster read from "data/monsters": its id (the Strings/Sprites key, e.g. "goblin"), whether
/// it is a demon, and its deck as card names (AbilityFactory.AbilityWithName), one entry per copy,
/// at level 0. Hp, stamina and speed come from Stats by the encounter's level.
/// </summary>
[Serializable]
public class MonsterData {
    public string Id;
    public bool IsDemon;
    public List<string> Deck = new List<string>();
}
