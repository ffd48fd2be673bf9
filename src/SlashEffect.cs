/*
 * Basic damage attack whose damage grows linearly with level: 2 at level 0, 3 at level 1, 4 at
 * level 2. TotalDamage feeds both Apply and the description.
 */
using System;

[Serializable]
public class SlashEffect : BaseEffect {
  private int _baseDamage = 2;
  private int _damagePerLevel = 1;

  public SlashEffect() {
  }

  public int TotalDamage(int level) {
    return this._baseDamage + level * this._damagePerLevel;
  }

  public override void Apply() {
    BattleApp.Instance.ResolveDamage(this.TotalDamage(this.Ability.Level), (Unit) BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Basic, (System.Action<int>) null);
  }

  public override string DescriptionForLevel(int level) {
    return string.Format(Strings.DEAL_X_DAMAGE, (object) this.TotalDamage(level));
  }
}
