using UnityEngine;
using DG.Tweening;

/// <summary>
/// The current player's drawn card is removed from the game: its view shrinks away, the card goes
/// to no pile, and the turn carries on as after a played card.
/// </summary>
public class DestroyCardWhenDrawnTask : Task
{
  public DestroyCardWhenDrawnTask ()
  {
  }

  public override void Play ()
  {
    var player = BattleApp.Instance.CurrentPlayer;
    var card = player != null ? player.CurrentCard : null;
    if (card == null) {
      NotifyCompletion ();
      return;
    }

    player.CurrentCard = null;

    if (card.View == null) {
      Finish ();
      return;
    }

    var cardObject = card.View.gameObject;
    var duration = 0.3f * Timeline.Instance.AnimationMultiplier;
    cardObject.transform.DOScale (0f, duration);
    new DelayedAction (() => {
      Object.Destroy (cardObject);
      Finish ();
    }, duration).Start ();
  }

  void Finish ()
  {
    Timeline.Instance.QueueAction (new Task {
      Action = task => {
        BattleApp.Instance.AfterPlayCard ();
        task.NotifyCompletion ();
      }
    });
    NotifyCompletion ();
  }
}
