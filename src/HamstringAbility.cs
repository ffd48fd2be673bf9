/// <summary>
/// Deals physical damage computed linearly from the level, then applies a HamstringEffect with
/// Amount 1 and Duration 1 to the target.
/// </summary>
[System.Serializable]
public class HamstringAbility : BaseEffect {
  private int _baseDamage = 1;
  private int _bonusDamagePerLevel = 2;

  public override void Apply () {
    BattleApp.Instance.ResolveDamage (DamageForLevel (Ability.Level), BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Physical);
    BattleApp.Instance.CurrentTarget.ApplyEffect (new HamstringEffect (1, 1, this, Ability));
  }

  public override string DescriptionForLevel (int level) {
    return string.Format (Strings.CARD_HAMSTRING_DESCRIPTION, DamageForLevel (level));
  }

  public int DamageForLevel (int level) {
    // Level 0 gives 1, level 1 gives 3 and level 2 gives 5; since there is no table, any level
    // produces a value.
    return _baseDamage + _bonusDamagePerLevel * level;
  }
}
