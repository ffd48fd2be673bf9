/// <summary>
/// Depths inside a layer, used as the z adjustment when moving an object into one.
/// </summary>
public static class LayerName {
    public static readonly int UI_1 = -100;
}
