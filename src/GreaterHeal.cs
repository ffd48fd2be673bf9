/// <summary>
/// Heals the current player and removes every debuff. At full HP it only adds one time unit,
/// skipping both the heal and the cleanse.
/// </summary>
[System.Serializable]
public class GreaterHeal : BaseEffect {
  private int[] _healAmount = new int[] { 8, 16, 24 };

  public override void Apply () {
    if (BattleApp.Instance.CurrentPlayer.Hp.IsMax) {
      BattleApp.Instance.AddTime (1);
      return;
    }
    Actions.Heal (BattleApp.Instance.CurrentPlayer, _healAmount[Ability.Level]);
    foreach (BaseEffect affliction in BattleApp.Instance.CurrentPlayer.Debuffs) {
      BattleApp.Instance.CurrentPlayer.RemoveEffect (affliction);
    }
  }

  public override string DescriptionForLevel (int level) {
    return string.Format (Strings.CARD_GREATER_HEAL_DESCRIPTION, _healAmount[level]);
  }
}
