/*
 * Play collects what to remove under the root, slides each object 2000 units down over
 * CLEAR_DURATION, and a coroutine on CoroutineHandler waits, destroys them, calls the completion
 * action and then NotifyCompletion. The Skip methods return the task for chaining and only matter
 * when called before Play.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// Sweeps everything under a root off the table and destroys it, except the named objects; then
/// runs the completion action.
/// </summary>
public class ClearTableTask : Task {
    private static readonly float CLEAR_DURATION = 0.3f;

    private readonly GameObject _root;
    private readonly Action _onCleared;
    private readonly GameObject _keep;
    private readonly List<string> _skipped = new List<string>();
    private readonly List<string> _skippedWithChildren = new List<string>();

    public ClearTableTask(GameObject root, Action onCleared, GameObject keep = null) {
        _root = root;
        _onCleared = onCleared;
        _keep = keep;
    }

    public ClearTableTask SkipObject(string name) {
        _skipped.Add(name);
        return this;
    }

    public ClearTableTask SkipObjectAndChildren(string name) {
        _skippedWithChildren.Add(name);
        return this;
    }

    public override void Play() {
        var cleared = new List<GameObject>();
        Collect(_root.transform, cleared);
        foreach (var go in cleared) {
            go.transform.DOMoveY(go.transform.position.y - 2000f, CLEAR_DURATION);
        }
        CoroutineHandler.Instance.StartCoroutine(Finish(cleared));
    }

    /// <summary>
    /// A child named through SkipObject stays but its own children are still examined; a
    /// SkipObjectAndChildren name keeps the whole subtree; the keep object is matched by reference.
    /// Skipping "Table" with children "Card" and "Coin" clears both and leaves Table.
    /// </summary>
    private void Collect(Transform parent, List<GameObject> cleared) {
        foreach (Transform child in parent) {
            if (child.gameObject == _keep || _skippedWithChildren.Contains(child.name)) {
                continue;
            }
            if (_skipped.Contains(child.name)) {
                Collect(child, cleared);
            } else {
                cleared.Add(child.gameObject);
            }
        }
    }

    private System.Collections.IEnumerator Finish(List<GameObject> cleared) {
        yield return new WaitForSeconds(CLEAR_DURATION * Timeline.Instance.AnimationMultiplier);
        foreach (var go in cleared) {
            // An object may have been destroyed elsewhere during the wait, hence the null check.
            if (go != null) {
                UnityEngine.Object.Destroy(go);
            }
        }
        // The completion action runs before NotifyCompletion, so its work is done before
        // completion is reported.
        _onCleared();
        NotifyCompletion();
    }
}
