/*
 * A drawn minion card's object lunges at the current player's view, snaps back, then deals its
 * damage. Play picks the victim when the task runs, not when it is queued. Attack plays any sound,
 * deals damage and runs the callback. Only when the victim's current card is still this minion
 * does it destroy the object, skip the card and queue the after-play step.
 */
using System;
using FMODUnity;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// A drawn minion card lunges at the player who drew it and deals its damage. The card then goes
/// to that player's discard pile and the turn carries on as after a played card.
/// </summary>
public class AnimateMinionAttackTask : Task
{
  private GameObject _minion;
  private int _damage;
  private string _sound;
  private Action _onAttackFinished;
  private DamageType _damageType;

  public AnimateMinionAttackTask (GameObject minion, int damage, Action onAttackFinished = null, DamageType? damageType = null)
  {
    _minion = minion;
    _damage = damage;
    _onAttackFinished = onAttackFinished;
    // A null damage type means Physical.
    _damageType = damageType ?? DamageType.Physical;
  }

  public AnimateMinionAttackTask (GameObject minion, int damage, string sound, DamageType damageType) : this (minion, damage, (Action) null, damageType)
  {
    _sound = sound;
  }

  public override void Play ()
  {
    var victim = BattleApp.Instance.CurrentPlayer;
    // With nothing to move or nothing to aim at, the lunge is skipped; Attack tolerates a null
    // victim.
    if (_minion == null || victim == null || victim.View == null) {
      Attack (victim);
      return;
    }

    var origin = _minion.transform.position;
    var target = victim.View.gameObject.transform.position;
    var duration = 0.2f * Timeline.Instance.AnimationMultiplier;
    _minion.transform.DOMove (new Vector3 (target.x, target.y, origin.z), duration).SetEase (Ease.InQuad);
    new DelayedAction (() => {
      if (_minion != null) {
        // Returns the object to its start only if it still exists.
        _minion.transform.position = origin;
      }
      Attack (victim);
    }, duration).Start ();
  }

  void Attack (Unit victim)
  {
    if (!string.IsNullOrEmpty (_sound)) {
      RuntimeManager.PlayOneShot (_sound);
    }

    if (victim != null) {
      victim.TakeDamage (_damage, _damageType);
    }

    if (_onAttackFinished != null) {
      _onAttackFinished ();
    }

    // If the minion is no longer the victim's current card, none of the card cleanup runs.
    if (victim != null && victim.CurrentCard != null && victim.CurrentCard.View != null && victim.CurrentCard.View.gameObject == _minion) {
      UnityEngine.Object.Destroy (_minion);
      victim.SkipCard ();
      Timeline.Instance.QueueAction (new Task {
        Action = task => {
          BattleApp.Instance.AfterPlayCard ();
          task.NotifyCompletion ();
        }
      });
    }

    NotifyCompletion ();
  }
}
