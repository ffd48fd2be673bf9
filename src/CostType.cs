/// <summary>
/// What playing a card spends; None means an effect forces no cost type.
/// </summary>
public enum CostType {
    None,
    Stamina,
    Mana
}
