/// <summary>
/// Heals the current player by a level-based amount; at full HP it only adds one time unit instead.
/// </summary>
[System.Serializable]
public class HealEffect : BaseEffect {
  private int[] _healAmount = new int[] { 4, 8, 15 };

  public override void Apply () {
    if (BattleApp.Instance.CurrentPlayer.Hp.IsMax) {
      BattleApp.Instance.AddTime (1);
      return;
    }
    Actions.Heal (BattleApp.Instance.CurrentPlayer, _healAmount[Ability.Level]);
  }

  public override string DescriptionForLevel (int level) {
    return string.Format (Strings.CARD_HEAL_DESCRIPTION, _healAmount[level]);
  }
}
