using UnityEngine;

/// <summary>
/// Runs after a journey is set up or loaded: puts the hero and the bottom bar on the table and
/// begins the next encounter.
/// </summary>
public class CommonSetupTask : Task
{
  public CommonSetupTask ()
  {
  }

  public override void Play ()
  {
    var app = BattleApp.Instance;

    UnitView heroView = Ui.ShowUnit (Session.Instance.Hero);
    heroView.gameObject.transform.position = new Vector3 (app.HeroAnchor.GetX (), app.HeroAnchor.GetY (), heroView.GetZ ());
    heroView.Tapped += app.HeroView_Tapped;
    app.HeroView = heroView;
    BottomBarManager.Instance.ShowDefault ();
    Timeline.Instance.QueueAction (new DropObjectIntoPositionTask (heroView.gameObject, true, 0.5f, "hero"));

    Timeline.Instance.QueueAction (new BeginNextEncounterTask ());
    NotifyCompletion ();
  }
}
