/// <summary>
/// The locations a floor can take place in; the names are the Strings/Sprites keys.
/// </summary>
public enum BiomeType {
    cave,
    crypt,
    desert,
    forest,
    plains,
    swamp
}
