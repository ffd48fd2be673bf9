/// <summary>
/// Small random helpers for the table's look.
/// </summary>
public class MiscUtil {
    /// <summary>
    /// 1 or -1 with even odds.
    /// </summary>
    public static int CoinFlip() {
        return UnityEngine.Random.Range(0, 2) == 0 ? -1 : 1;
    }
}
