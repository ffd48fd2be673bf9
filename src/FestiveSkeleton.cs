/// <summary>
/// A card that cannot be played; when drawn, it disables its interaction and queues a minion attack
/// animation with damage from the shared static Damage table.
/// </summary>
public class FestiveSkeleton : BaseEffect {
  public static int[] Damage = new int[] { 2, 4, 6 };
  public override bool IsPlayable { get { return false; } }

  public override void OnDrawn () {
    DisableInteraction ();
    Timeline.Instance.QueueAction (new AnimateMinionAttackTask (Ability.View.gameObject, Damage[Ability.Level]));
  }

  public override string DescriptionForLevel (int level) {
    return string.Format (Strings.CARD_FESTIVE_SKELETON_DESCRIPTION, Damage[level]);
  }
}
