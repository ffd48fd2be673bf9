/*
 * Deals physical damage equal to a level-scaled percentage of the caster's current health.
 */
using System;

[Serializable]
public class SlamEffect : BaseEffect {
  public float BasePercent = 20f;
  public float PercentIncreasePerLevel = 5f;

  public SlamEffect() {
  }

  public override void Apply() {
    float percent = this.CalculatePercentDamage(this.Ability.Level) / 100f;
    // The int cast truncates: 30% of 37 health is 11.1, dealt as 11.
    int num = (int) ((float) BattleApp.Instance.CurrentPlayer.Hp.Current * percent);
    BattleApp.Instance.ResolveDamage(num, (Unit) BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Physical, (System.Action<int>) null);
  }

  public override string DescriptionForLevel(int level) {
    return string.Format(Strings.CARD_SLAM_DESCRIPTION, (object) this.CalculatePercentDamage(level));
  }

  private float CalculatePercentDamage(int level) {
    // Works out to BasePercent + level × PercentIncreasePerLevel: level 2 gives 20 + 10 = 30.
    return this.BasePercent + (float) ((double) level * (double) this.PercentIncreasePerLevel * 100.0) / 100f;
  }
}
