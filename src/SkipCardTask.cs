using System.Collections;
using UnityEngine;
using System;
using FMODUnity;

public class SkipCardTask : Task
{
  private float MOVE_TO_STACK_DURATION = 0.3f * Timeline.Instance.AnimationMultiplier;
  private bool _shouldWaitForAnimation;
  private AbilityData _card;

  public SkipCardTask(bool shouldWaitForAnimation)
  {
    _shouldWaitForAnimation = shouldWaitForAnimation;

    Action = (action) =>
    {
      if (BattleApp.Instance.CurrentTarget.Hp.Current <= 0)
      {
        NotifyCompletion();
        return;
      }

      if (!BattleApp.Instance.CurrentPlayer.Stamina.IsMax)
      {
        BattleApp.Instance.CurrentPlayer.View.PulseStamina();
      }

      Singleton<TooltipManager>.Instance.Dismiss();

      RuntimeManager.PlayOneShot(Sounds.CARD_PLAY);
      RuntimeManager.PlayOneShot(Sounds.SKIP_CARD);
      _card = BattleApp.Instance.CurrentPlayer.SkipCard();
      if (_card == null)
      {
        NotifyCompletion();
        return;
      }

      Session.Instance.CurrentRecap.SkipCard(_card);

      if (_shouldWaitForAnimation)
      {
        BattleApp.Instance.StartCoroutine(StartSkipCardAnimation(_card.View));
      }
      else
      {
        Finish();
        NotifyCompletion();
      }
    };
  }

  IEnumerator StartSkipCardAnimation(AbilityCard view)
  {
    Ui.ShowStaminaSct (BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentPlayer.StaminaRestoredWhenResting);

    yield return new WaitForSeconds(0);
    
    
    try {
      Finish();
      yield break;
    } catch (Exception exception) {
      MonoBehaviour.print(exception.Message);
    } finally {
      NotifyCompletion();
    }
    
  }

  void Finish()
  {
    BattleApp.Instance.CurrentPlayer.Stamina.Update(BattleApp.Instance.CurrentPlayer.StaminaRestoredWhenResting);

    Timeline.Instance.QueueAction(new Task()
    {
      Action = (task) =>
      {
        BattleApp.Instance.AfterPlayCard();
        task.NotifyCompletion();
      }
    });

    BattleApp.Instance.CurrentPlayer.EffectsRef.ForEach((o) => {
      o.AfterCardDiscarded(_card);
    });

    BattleApp.Instance.CurrentTarget.EffectsRef.ForEach((o) => {
      o.AfterCardDiscarded(_card);
    });

    BattleApp.Instance.CurrentPlayer.AllCards.ForEach((o) => {
      o.Effect?.AfterCardDiscarded(_card);
    });

    _card.View.gameObject.GetComponent<ChoiceView>().Finish();
  }
}
