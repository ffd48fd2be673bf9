/// <summary>
/// Deals level-based Fire damage to the current target; the table has five levels, for example 11
/// at level 2.
/// </summary>
[System.Serializable]
public class FireballEffect : BaseEffect {
  private int[] _damage = new int[] { 4, 7, 11, 16, 25 };

  public override void Apply () {
    BattleApp.Instance.ResolveDamage (_damage[Ability.Level], BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Fire);
  }

  public override string DescriptionForLevel (int level) {
    return string.Format (Strings.CARD_FIREBALL_DESCRIPTION, _damage[level]);
  }
}
