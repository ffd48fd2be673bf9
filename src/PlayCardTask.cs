using System.Collections;
using UnityEngine;
using System;
using FMODUnity;
using Fabric.Crashlytics;

public class PlayCardTask : Task
{
  private bool _shouldWaitForAnimation;
  private AbilityData _card;

  public PlayCardTask(bool shouldWaitForAnimation)
  {
    _shouldWaitForAnimation = shouldWaitForAnimation;

    Action = action => {
      try {
        if (BattleApp.Instance.CurrentTarget.Hp.Current <= 0) {
          NotifyCompletion();
          return;
        }

        _card = BattleApp.Instance.CurrentPlayer.PlayCard();
        if (_card == null) {
          NotifyCompletion ();
          return;
        }

        Singleton<TooltipManager>.Instance.Dismiss();
        RuntimeManager.PlayOneShot(Sounds.CARD_PLAY);
        _card.NotifyPlayed();

        if (!String.IsNullOrEmpty(_card.PlaySound1)) {
          SoundManager.Instance.CurrentCardSound1 = RuntimeManager.CreateInstance(_card.PlaySound1);
          SoundManager.Instance.CurrentCardSound1.start();
        }

        if (!String.IsNullOrEmpty(_card.PlaySound2)) {
          SoundManager.Instance.CurrentCardSound2 = RuntimeManager.CreateInstance(_card.PlaySound2);
          SoundManager.Instance.CurrentCardSound2.start();
        }

        if (_card.CostType == CostType.Stamina) {
          BattleApp.Instance.CurrentPlayer.View.PulseStamina();
        }

        Session.Instance.CurrentRecap.PlayedCard(_card);

        if (_shouldWaitForAnimation) {
          BattleApp.Instance.StartCoroutine(StartPlayCardAnimation(_card.View));
        } else {
          Finish();
        }

      } catch (NotEnoughStaminaException) {
        Ui.ShowInfo(Strings.NOT_ENOUGH_STAMINA);
        RuntimeManager.PlayOneShot(Sounds.ERROR);
        Ui.ShowSct(BattleApp.Instance.InfoAnchor, Colors.STAMINA, Strings.NOT_ENOUGH_STAMINA);
        BattleApp.Instance.CurrentPlayer.CurrentCard.View.gameObject.GetComponent<ChoiceView>().Reset();
        NotifyCompletion();
      } catch (NotEnoughChargesException) {
        RuntimeManager.PlayOneShot(Sounds.ERROR);
        Ui.ShowSct(BattleApp.Instance.InfoAnchor, Colors.REJECT, Strings.NOT_ENOUGH_CHARGES);
        BattleApp.Instance.CurrentPlayer.CurrentCard.View.gameObject.GetComponent<ChoiceView>().Reset();
        NotifyCompletion();
      } catch (CardCantBePlayedException) {
        RuntimeManager.PlayOneShot(Sounds.ERROR);
        Ui.ShowSct(BattleApp.Instance.InfoAnchor, Colors.REJECT, BattleApp.Instance.CurrentPlayer.CurrentCard.CantPlayReason);
        BattleApp.Instance.CurrentPlayer.CurrentCard.View.gameObject.GetComponent<ChoiceView>().Reset();
        NotifyCompletion();
      }
    };
  }

  IEnumerator StartPlayCardAnimation(AbilityCard view)
  {
    if (view == null || view.Data == null || view.gameObject.GetComponent<ChoiceView>() == null) {
      
      string viewString = view == null ? "-" : "+";
      Crashlytics.RecordCustomException("catch startPlay exception", "view, view data or choiceView was null " + viewString, viewString);
      Finish();
      yield break;
    }

    Ui.ShowStaminaSct(BattleApp.Instance.CurrentPlayer, -view.Data.Cost);
    yield return new WaitForSeconds(0);
    view.gameObject.GetComponent<ChoiceView>().Finish();

    Finish();
  }

  void Finish()
  {
    Timeline.Instance.QueueAction(new Task()
    {
      Action = (task) =>
      {
        BattleApp.Instance.AfterPlayCard();
        task.NotifyCompletion();
      }
    });
    NotifyCompletion();
  }
}
