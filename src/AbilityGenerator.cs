using System;

/// <summary>
/// One line of a starting deck: a card name, its zero-based level and how many copies.
/// </summary>
[Serializable]
public class AbilityGenerator {
    public string AbilityName;
    public int Level;
    public int Quantity;

    public AbilityGenerator(string abilityName, int level, int quantity) {
        AbilityName = abilityName;
        Level = level;
        Quantity = quantity;
    }
}
