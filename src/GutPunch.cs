/// <summary>
/// Deals physical damage to the current target, then drains the target's stamina through a negative
/// UpdateStamina, then adds one time unit.
/// </summary>
[System.Serializable]
public class GutPunch : BaseEffect {
  private int[] _damage = new int[] { 3, 5, 7 };
  private int[] _stamina = new int[] { 2, 3, 4 };

  public override void Apply () {
    BattleApp.Instance.ResolveDamage (_damage[Ability.Level], BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Physical);
    // Example at level 2: 7 damage followed by a stamina change of -4.
    Actions.UpdateStamina (BattleApp.Instance.CurrentTarget, -_stamina[Ability.Level]);
    BattleApp.Instance.AddTime (1);
  }

  public override string DescriptionForLevel (int level) {
    return string.Format (Strings.CARD_GUTPUNCH_DESCRIPTION, _damage[level], _stamina[level]);
  }
}
