/// <summary>
/// A serializable effect with no overrides, so all of its behavior comes from BaseEffect.
/// </summary>
[System.Serializable]
public class Haunt : BaseEffect {
}
