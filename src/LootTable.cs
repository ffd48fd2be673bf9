using System.Collections.Generic;

/// <summary>
/// A hero's card pool: for each floor, card name to its number of tickets.
/// </summary>
public class LootTable {
    public Dictionary<int, Dictionary<string, int>> Floors = new Dictionary<int, Dictionary<string, int>>();

    public Dictionary<string, int> CardFrequenciesByFloor(int floor) {
        return Floors[floor];
    }
}
