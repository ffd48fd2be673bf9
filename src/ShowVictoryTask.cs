using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShowVictoryTask : Task
{
  public ShowVictoryTask()
  {
  }

  public override void Play()
  {
    CoroutineHandler.Instance.StartCoroutine(StartPlay());
  }

  private IEnumerator StartPlay()
  {
    
    
    if (Session.Instance.DifficultyLevel == Data.Instance.DifficultyAvailableToCurrentClass() && !Session.Instance.IsDaily) {
      Stats.UpdateDifficultyLevelForClass(Session.Instance.Hero.HeroClass, 1);
    }

    BattleApp.Instance.SettingsButton.gameObject.SetActive(false);
    Session.Instance.Hero.View.ShowHappyBubble();
    Session.Instance.Hero.View.Lower();
    yield return new WaitForSeconds(1);

    Timeline.Instance.QueueAction(new AnimateArmTakingObject(Session.Instance.Hero.View.gameObject, false));
    NotifyCompletion();

    yield return new WaitForSeconds(1);

    Timeline.Instance.QueueAction(new Task()
    {
      Action = (task) =>
      {
        StoryView view = StoryView.Show(Strings.THE_END, Strings.STORY_OUTRO);
        Ui.MoveToModal(view.gameObject, 0);
        view.gameObject.transform.localPosition = Vector3.zero;
        view.Continued += () => { 
          view.Dismiss();
          task.NotifyCompletion();
        };
      }
    });

    Timeline.Instance.QueueAction(new Task()
    {
      Action = (task) =>
      {
        VictoryBeerView.Show();
        task.NotifyCompletion();
      }
    });
  }
}
