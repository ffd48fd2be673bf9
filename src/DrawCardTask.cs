using System;
using System.Collections.Generic;
using System.Collections;
using FMOD.Studio;
using FMODUnity;
using UnityEngine;
using Fabric.Crashlytics;
using DG.Tweening;

public class DrawCardTask : Task
{
  private Deck<AbilityData> _discard;
  private Deck<AbilityData> _deck;
  private Unit _unit;

  public DrawCardTask (Unit unit)
  {
    _unit = unit;
    _deck = unit.Deck;
    _discard = unit.Discard;
  }

  public override void Play ()
  {
    try {
      if (BattleApp.Instance.CurrentPlayer == null) {
        Crashlytics.RecordCustomException ("null player", "currentPlayer was null when we tried to draw card, ignoring", "none");
        return;
      }

      ShowCard ();

    } catch (ArgumentOutOfRangeException) when (_deck.Cards.Count == 0) {
      BattleApp.Instance.StartCoroutine (StartSlowlyAddDiscardToDeck ());
    }
  }

  IEnumerator StartSlowlyAddDiscardToDeck ()
  {
    var deckReshuffleSound = RuntimeManager.CreateInstance (Sounds.CARD_DECK_RESHUFFLE);
    deckReshuffleSound.start ();
    _discard.Shuffle ();
    var discardCopy = new List<AbilityData> (_discard.Cards);
    _deck.AddCards (_discard.Cards);
    _discard.Empty ();
    foreach (AbilityData card in discardCopy) {
      AbilityCard cardView = Ui.ShowAbilityView (AbilityFactory.Slash ());
      cardView.ShowBack ();
      GameObject cardBack = cardView.gameObject;
      cardBack.MoveAbovePosition (BattleApp.Instance.DiscardAnchor);
      Ui.MoveToLayerClose (cardBack.gameObject, 0);

      Vector3 target = BattleApp.Instance.CurrentDeckView.TopCard.transform.position;
      cardBack.transform.DOMove(new Vector3(target.x, target.y, cardBack.GetZ()), 0.1f).OnComplete(() => {
        UnityEngine.Object.Destroy(cardBack);
      });

      yield return new WaitForSeconds (0.1f);
    }
    deckReshuffleSound.stop (FMOD.Studio.STOP_MODE.IMMEDIATE);
    deckReshuffleSound.release ();
    RuntimeManager.PlayOneShot (Sounds.FLIP_CARD);
    ShowCard ();
  }

  private void ShowCard ()
  {
    _unit.CurrentCard = _deck.DrawCard ();
    _unit.RecalculateMaxHp ();
    _unit.CurrentCard.RecalcCost ();

    if (_unit is Hero) {
      Session.Instance.Modifiers.ForEach(modifier => {
        modifier.OnHeroCardDrawn(_unit.CurrentCard);
      });
    }

    _unit.EffectsRef.ForEach (ability => {
      ability.OnCardDrawn (_unit.CurrentCard);
    });

    _unit.AllCards.ForEach (obj => {
      obj.Effect?.OnCardDrawn(_unit.CurrentCard);
    });

    Ui.ShowAbilityViewWithShadow (_unit.CurrentCard, true);
    Ui.MoveToLayerClose (_unit.CurrentCard.View.gameObject, 0);
    _unit.CurrentCard.View.MoveAbovePosition (BattleApp.Instance.CurrentDeckView.TopCard);
    _unit.CurrentCard.View.FlippedAnimationCompleted += new CardView.OnFlipAnimationCompleted (View_FlippedAnimationCompleted);
    _unit.CurrentCard.View.Flip ();

    RuntimeManager.PlayOneShot (Sounds.FLIP_CARD);
    _unit.CurrentCard.View.AddChoiceBehavior ();
    _unit.AttachViewListeners ();

    if (_unit != Session.Instance.Hero) {
      _unit.CurrentCard.View.gameObject.GetComponent<ChoiceView> ().IsDisabled = true;
    }

    BattleApp.Instance.AddTime (- BattleApp.Instance.CurrentPlayer.CurrentCard.TimeUsedWhenDrawn);
    BattleApp.Instance.CurrentPlayer.CurrentCard.View.gameObject.transform.localScale = new Vector3 (1.1f, 1.1f, 1.0f);
    Ui.MoveToLayerClose (_unit.CurrentCard.View.gameObject, 0);

    _unit.CurrentCard.NotifyDrawn ();

    NotifyCompletion ();

    _unit.OnCardDrawnAnimationCompleted ();

    if (_unit.CurrentCard != null) {
      TutorialManager.Instance.NotifyAbilityCardDrawn (_unit.CurrentCard);
    }

    BattleApp.Instance.CurrentTarget.NotifyOpponentDrewCard (_unit.CurrentCard);
  }

  void View_FlippedAnimationCompleted (CardView view)
  {

  }
}
