/// <summary>
/// A potion that deals a fixed 8 Fire damage from the current player to the current target,
/// whatever the level.
/// </summary>
[System.Serializable]
public class FirePotion : Potion {
  public override void Apply () {
    BattleApp.Instance.ResolveDamage (8, BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Fire);
  }

  public override string DescriptionForLevel (int level) {
    return Strings.CARD_FIRE_POTION_DESCRIPTION;
  }
}
