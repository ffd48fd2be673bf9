using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;
using FMODUnity;

public class LoadGameTask : Task
{
  public LoadGameTask ()
  {
  }

  public override void Play ()
  {
    try {
      Session.Instance.Load ();
    } catch (Exception exception) {
      Debug.LogWarning(exception.Message + " @ " + exception.StackTrace);
      Session.Instance.Erase (false);
      Timeline.Instance.ClearQueue ();
      Timeline.Instance.QueueAction (new SetupNewGameTask ());

      NotifyCompletion ();
      return;
    }

    if (Session.Instance.IsDaily) {
      foreach (DailyModifiers.DailyModifier mod in Session.Instance.DailyMods) {
        mod.Apply();
      }
    }

    List<AbilityData> newCards = new List<AbilityData>();
    Session.Instance.Hero.Deck.Cards.ForEach(card => {
      newCards.Add(card.Copy());
    });
    Session.Instance.Hero.Deck.Empty();

    newCards.ForEach(card => {
      Session.Instance.Hero.Deck.AddCard(card);
      card.Owner = Session.Instance.Hero;
      return;
    });


    newCards = new List<AbilityData>();
    Session.Instance.Hero.Discard.Cards.ForEach(card => {
      newCards.Add(card.Copy());
    });
    Session.Instance.Hero.Discard.Empty();

    newCards.ForEach(card => {
      Session.Instance.Hero.Discard.AddCard(card);
      card.Owner = Session.Instance.Hero;
      return;
    });

    if (Session.Instance.CurrentBiome != null) {
      Ui.ShowEncounterDeck();
    }

    NotifyCompletion ();
  }
}
