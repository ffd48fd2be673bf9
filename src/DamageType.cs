/// <summary>
/// Kinds of damage. None comes first, so a unit's default resistance and weakness match nothing.
/// </summary>
public enum DamageType {
    None,
    Physical,
    Basic,
    Fire,
    Ice,
    Light,
    Dark,
    Wind,
    Earth,
    Cosmic,
    Piercing
}
