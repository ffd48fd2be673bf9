/// <summary>
/// Draws the top card of the session's encounter deck and begins it.
/// </summary>
public class BeginNextEncounterTask : Task
{
  public BeginNextEncounterTask ()
  {
  }

  public override void Play ()
  {
    EncounterCard encounter = Session.Instance.Encounters.DrawCard ();
    NotifyCompletion ();
    encounter.Begin ();
  }
}
