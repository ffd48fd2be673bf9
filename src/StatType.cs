/// <summary>
/// The hero stat that a stat reward raises.
/// </summary>
public enum StatType {
    Hp,
    Stamina
}
