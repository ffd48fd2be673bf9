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

    var target = _target;
    target.transform.DOMoveY (target.transform.position.y + Camera.main.orthographicSize * 2, 0.4f * Timeline.Instance.AnimationMultiplier)
      .SetEase (Ease.InBack)
      .OnComplete (() => {
        if (_shouldDestroy) {
          Object.Destroy (target);
        } else {
          target.SetActive (false);
        }
        NotifyCompletion ();
      });
  }
}
