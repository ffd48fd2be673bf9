/// <summary>
/// Deals physical damage: a level-based base plus a bonus for each card in the current recap's
/// Skipped list. The live total appears in the description only while a battle is going.
/// </summary>
[System.Serializable]
public class FocusedStrike : BaseEffect {
  private int[] _baseDamage = new int[] { 3, 5, 8 };
  private int[] _bonusDamagePerCard = new int[] { 2, 3, 4 };

  public override void Apply () {
    BattleApp.Instance.ResolveDamage (TotalDamage (Ability.Level), BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Physical);
  }

  public override string DescriptionForLevel (int level) {
    if (BattleApp.Instance != null && BattleApp.Instance.IsBattleGoing) {
      return string.Format (Strings.CARD_FOCUSED_STRIKE_DESCRIPTION, TotalDamage (level), _baseDamage[level], _bonusDamagePerCard[level]);
    } else {
      return string.Format (Strings.CARD_FOCUSED_STRIKE_DESCRIPTION_OOB, _baseDamage[level], _bonusDamagePerCard[level]);
    }
  }

  public int TotalDamage (int level) {
    // Example at level 0 with 2 skipped cards: 3 + 2 * 2 = 7. This requires a non-null
    // CurrentRecap.
    return _baseDamage[level] + _bonusDamagePerCard[level] * Session.Instance.CurrentRecap.Skipped.Count;
  }
}
