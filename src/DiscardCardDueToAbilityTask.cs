using UnityEngine;
using DG.Tweening;

/// <summary>
/// A card taken from a unit's deck by an ability goes to that unit's discard pile; its view shows
/// briefly over the unit and fades out.
/// </summary>
public class DiscardCardDueToAbilityTask : Task
{
  private Unit _unit;
  private AbilityData _card;

  public DiscardCardDueToAbilityTask (Unit unit, AbilityData card)
  {
    _unit = unit;
    _card = card;
  }

  public override void Play ()
  {
    _unit.Discard.AddCard (_card);

    if (_unit.View == null) {
      NotifyCompletion ();
      return;
    }

    AbilityCard cardView = _card.View;
    AbilityCard view = Ui.ShowAbilityView (_card);
    _card.View = cardView;
    Ui.MoveToLayerClose (view.gameObject, -10);
    view.gameObject.MoveAbovePosition (_unit.View.gameObject);

    var cardObject = view.gameObject;
    var duration = 0.6f * Timeline.Instance.AnimationMultiplier;
    cardObject.transform.DOMoveY (cardObject.transform.position.y - 200f, duration);
    cardObject.transform.DOScale (0f, duration);
    new DelayedAction (() => {
      Object.Destroy (cardObject);
      NotifyCompletion ();
    }, duration).Start ();
  }
}
