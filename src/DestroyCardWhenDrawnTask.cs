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
    cardObject.transform.DOScale (0f, 0.3f * Timeline.Instance.AnimationMultiplier).OnComplete (() => {
      Object.Destroy (cardObject);
      Finish ();
    });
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
