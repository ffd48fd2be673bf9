/// <summary>
/// Applies a FireshieldBuff to the ability's owner, not the current player, with retaliation damage
/// from the level table (1 to 3).
/// </summary>
[System.Serializable]
public class FireshieldEffect : BaseEffect {
  private int[] _damageWhenAttacked = new int[] { 1, 2, 3 };

  public override void Apply () {
    Ability.Owner.ApplyEffect (new FireshieldBuff (_damageWhenAttacked[Ability.Level], Ability, this));
  }

  public override string DescriptionForLevel (int level) {
    return string.Format (Strings.CARD_FIRE_SHIELD_DESCRIPTION, _damageWhenAttacked[level]);
  }
}
