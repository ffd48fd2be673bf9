using System;
using System.Collections.Generic;

/// <summary>
/// In-place Fisher-Yates shuffle, with a given random source or Unity's.
/// </summary>
public static class ListExtensions {
    public static void Shuffle<T>(this IList<T> list, Random rng) {
        for (int i = list.Count - 1; i > 0; i--) {
            int j = rng.Next(i + 1);
            T swap = list[i];
            list[i] = list[j];
            list[j] = swap;
        }
    }

    public static void Shuffle<T>(this IList<T> list) {
        list.Shuffle(new Random(UnityEngine.Random.Range(0, int.MaxValue)));
    }
}
