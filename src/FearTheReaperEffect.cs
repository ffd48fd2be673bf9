[System.Serializable]
public class FearTheReaperEffect : BaseEffect {
  private int[] _damageAmount = new int[] { 3, 5, 7 };
  private int[] _healAmount = new int[] { 2, 3, 4 };
  private int[] _freezeBonusDamage = new int[] { 2, 4, 6 };

  public override void Apply () {
    // Frozen targets take extra damage: level 0 deals 3 + 2 = 5.
    int bonusDamage = BattleApp.Instance.CurrentTarget.HasEffectType (typeof (FrozenBuff)) ? _freezeBonusDamage[Ability.Level] : 0;
    BattleApp.Instance.ResolveDamage (_damageAmount[Ability.Level] + bonusDamage, BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Dark);
    // Heals after damage whatever damage was dealt.
    Actions.Heal (BattleApp.Instance.CurrentPlayer, _healAmount[Ability.Level]);
  }

  public override string DescriptionForLevel (int level) {
    return string.Format (Strings.CARD_FEAR_THE_REAPER_DESCRIPTION, _damageAmount[level], _freezeBonusDamage[level], _healAmount[level]);
  }
}
