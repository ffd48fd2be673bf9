using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs an action for a key at most once within a short window, so repeated taps act once.
/// </summary>
public class DebounceHelper {
    private static readonly float DEBOUNCE_SECONDS = 0.5f;

    private readonly Dictionary<string, float> _lastRun = new Dictionary<string, float>();

    public void Debounce(string key, Action action) {
        float last;
        if (_lastRun.TryGetValue(key, out last) && Time.time - last < DEBOUNCE_SECONDS) {
            return;
        }
        _lastRun[key] = Time.time;
        action();
    }
}
