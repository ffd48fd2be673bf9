using System.Collections;
using UnityEngine;

/// <summary>
/// The attacker's view lunges at its opponent; the task ends once the lunge is over.
/// </summary>
public class AnimateAttackTask : Task
{
  private Unit _attacker;
  private DamageType _damageType;

  public AnimateAttackTask (Unit attacker, DamageType damageType = DamageType.Physical)
  {
    _attacker = attacker;
    _damageType = damageType;
  }

  public override void Play ()
  {
    if (_attacker == null || _attacker.View == null) {
      NotifyCompletion ();
      return;
    }
    _attacker.View.AnimateAttack (_damageType);
    CoroutineHandler.Instance.StartCoroutine (StartPlay ());
  }

  IEnumerator StartPlay ()
  {
    yield return new WaitForSeconds (0.5f * Timeline.Instance.AnimationMultiplier);
    NotifyCompletion ();
  }
}
