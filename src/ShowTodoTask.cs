using UnityEngine;

using DG.Tweening;

public class ShowTodoTask : Task
{
  public ShowTodoTask ()
  {
  }

  public override void Play ()
  {
    TodoView view = TodoView.Show(new TodoView.TodoProps() {
      LevelCompleted = Session.Instance.CurrentFloor
    });
    view.transform.DOScale(1, 3).OnComplete (() => {
      view.Dismiss ();
      NotifyCompletion ();
    });
  }
}
