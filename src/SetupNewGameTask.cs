using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

public class SetupNewGameTask : Task
{
  public SetupNewGameTask ()
  {
  }

  public override void Play ()
  {
    Session.Instance.Reset ();
    Session.Instance.IsTutorialEnabled = !(PersistentData.Instance.IsTutorialFinished);

    foreach (var biomeType in GameData.Instance.BiomeMap.Keys) {
      Session.Instance.PotentialBiomes.Add(GameData.Instance.BiomeMap[biomeType]);
    }
    Session.Instance.PotentialBiomes.Shuffle(Session.Instance.Rng);
    Session.Instance.PotentialSideQuests.AddRange(DecisionLookup.AllDecisionQuestNames);
    Session.Instance.PotentialSideQuests.Shuffle(Session.Instance.Rng);

    var biomeSelectionEvent = new BiomeSelectionEvent(-1);
    Session.Instance.Encounters.InsertCard(0, biomeSelectionEvent);
    Session.Instance.Hero = HeroFactory.CreateHero (Session.Instance.CurrentClass);

    if (Session.Instance.AltHeroIndex != 0) {
      Session.Instance.Hero.Deck = HeroUtil.DeckForHeroWithAltArtIndex(Session.Instance.Hero.HeroClass, Session.Instance.AltHeroIndex);
    }

    if (Session.Instance.IsDaily) {
      foreach (DailyModifiers.DailyModifier mod in Session.Instance.DailyMods) {
        mod.Apply();
      }
    } else {
      Session.Instance.IsHardMode = false;
      Session.Instance.DifficultyLevel = -1;

      if (Data.Instance.DifficultyAvailableToCurrentClass() >= 0) {
        Session.Instance.Encounters.InsertCard(0, new DecisionEncounter("DemonMode"));
      }

    }

    Session.Instance.Encounters.InsertCard(
      0,
      new StoryEncounter(Strings.STORY_INTRO_TITLE, Strings.STORY_INTRO)
    );
      
    Session.Instance.Modifiers.ForEach (mod => {
      Session.Instance.Hero.Deck = mod.ModifyHeroStartingDeck(Session.Instance.Hero.Deck);
    });

    NotifyCompletion ();
  }
}
