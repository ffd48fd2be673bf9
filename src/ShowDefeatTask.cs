using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class ShowDefeatTask : Task
{
  public ShowDefeatTask()
  {
  }

  public override void Play()
  {
    CoroutineHandler.Instance.StartCoroutine(StartPlay());
  }

  public IEnumerator StartPlay()
  {
    Session.Instance.Hero.View.ShowSadBubble();
    Session.Instance.Hero.View.Lower();



    if (BattleApp.Instance.CurrentMonster != null && BattleApp.Instance.CurrentMonster.View != null && BattleApp.Instance.CurrentMonster.View.gameObject != null) {
      BattleApp.Instance.CurrentMonster.View.Lower();
    }

    Session.Instance.Hero.View.gameObject.transform.SetAsLastSibling();

    yield return new WaitForSeconds(1);

    Timeline.Instance.QueueAction(new AnimateArmTakingObject(Session.Instance.Hero.View.gameObject, false));

    Timeline.Instance.QueueAction(new ClearTableTask(BattleApp.Instance.LayerRoot, () => {}, null));

    

    Task showRecapTask = new Task()
    {
      Action = (task) =>
      {
        NextTurnManager.Instance.Show();
        task.NotifyCompletion();
      }
    };
    Timeline.Instance.QueueAction(showRecapTask);

    NotifyCompletion();
  }
}
