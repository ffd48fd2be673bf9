/// <summary>
/// Applies an EntanglingRootsBuff to the current target; the description is one fixed string at
/// every level.
/// </summary>
[System.Serializable]
public class EntanglingRootsEffect : BaseEffect {
  public override void Apply () {
    BattleApp.Instance.CurrentTarget.ApplyEffect (new EntanglingRootsBuff (Ability, this));
  }

  public override string DescriptionForLevel (int level) {
    return Strings.CARD_ENTANGLED_DESCRIPTION;
  }
}
