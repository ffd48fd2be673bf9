using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Runs an action once after a delay in seconds.
/// </summary>
public class DelayedAction {
    private readonly Action _action;
    private readonly float _delay;

    public DelayedAction(Action action, float delay) {
        _action = action;
        _delay = delay;
    }

    public void Start() {
        CoroutineHandler.Instance.StartCoroutine(Run());
    }

    private IEnumerator Run() {
        yield return new WaitForSeconds(_delay);
        _action();
    }
}
