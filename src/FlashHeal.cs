/// <summary>
/// Adds one time unit through AddTime before healing the current player by a level-based amount;
/// the time is added unconditionally.
/// </summary>
[System.Serializable]
public class FlashHeal : BaseEffect {
  private int[] _healAmount = new int[] { 2, 4, 6 };

  public override void Apply () {
    BattleApp.Instance.AddTime (1);
    Actions.Heal (BattleApp.Instance.CurrentPlayer, _healAmount[Ability.Level]);
  }

  public override string DescriptionForLevel (int level) {
    return string.Format (Strings.CARD_FLASH_HEAL_DESCRIPTION, _healAmount[level]);
  }
}
