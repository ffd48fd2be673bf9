using UnityEngine;
using DG.Tweening;

/// <summary>
/// A card flies from the source object into the destination (a unit's view) and vanishes there.
/// When the source is already a view of that card, that view makes the flight.
/// </summary>
public class AddSingleCardIntoDeckTask : Task
{
  private GameObject _source;
  private GameObject _destination;
  private AbilityData _card;

  public AddSingleCardIntoDeckTask (GameObject source, GameObject destination, AbilityData card)
  {
    _source = source;
    _destination = destination;
    _card = card;
  }

  public override void Play ()
  {
    AbilityCard view = _source != null ? _source.GetComponent<AbilityCard> () : null;
    if (view == null || view.Data != _card) {
      AbilityCard cardView = _card.View;
      view = Ui.ShowAbilityView (_card);
      _card.View = cardView;
      Ui.MoveToLayerClose (view.gameObject, -10);
      if (_source != null) {
        view.gameObject.MoveAbovePosition (_source);
      }
    }

    if (_destination == null) {
      Object.Destroy (view.gameObject);
      NotifyCompletion ();
      return;
    }

    var cardObject = view.gameObject;
    var target = _destination.transform.position;
    var duration = 0.5f * Timeline.Instance.AnimationMultiplier;
    cardObject.transform.DOScale (0.2f, duration);
    cardObject.transform.DOMove (new Vector3 (target.x, target.y, cardObject.GetZ ()), duration).SetEase (Ease.InQuad);
    new DelayedAction (() => {
      Object.Destroy (cardObject);
      NotifyCompletion ();
    }, duration).Start ();
  }
}
