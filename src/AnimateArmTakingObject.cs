using UnityEngine;
using DG.Tweening;

/// <summary>
/// An object is taken off the table: it rises off screen, then is hidden, or destroyed when
/// shouldDestroy is set.
/// </summary>
public class AnimateArmTakingObject : Task
{
  private GameObject _target;
  private bool _shouldDestroy;

  public AnimateArmTakingObject (GameObject target, bool shouldDestroy)
  {
    _target = target;
    _shouldDestroy = shouldDestroy;
  }

  public override void Play ()
  {
    if (_target == null) {
      NotifyCompletion ();
      return;
    }

    var duration = 0.4f * Timeline.Instance.AnimationMultiplier;
    _target.transform.DOMoveY (_target.transform.position.y + Camera.main.orthographicSize * 2, duration).SetEase (Ease.InBack);
    // Timed rather than chained to the tween, which stops silently if the object goes meanwhile.
    new DelayedAction (() => {
      if (_target != null) {
        if (_shouldDestroy) {
          Object.Destroy (_target);
        } else {
          _target.SetActive (false);
        }
      }
      NotifyCompletion ();
    }, duration).Start ();
  }
}
