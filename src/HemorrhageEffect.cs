/// <summary>
/// Applies a BleedBuff of level-based strength (2 to 4) to the current target, then adds one time
/// unit.
/// </summary>
[System.Serializable]
public class HemorrhageEffect : BaseEffect {
  private int[] _bleedAmount = new int[] { 2, 3, 4 };

  public override void Apply () {
    BattleApp.Instance.CurrentTarget.ApplyEffect (new BleedBuff (_bleedAmount[Ability.Level], this, Ability));
    BattleApp.Instance.AddTime (1);
  }

  public override string DescriptionForLevel (int level) {
    return string.Format (Strings.CARD_HEMORRHAGE_DESCRIPTION, _bleedAmount[level]);
  }
}
