/*
 * Quick physical hit that also adds one unit of time; from level 1 upward it poisons the target
 * too.
 */
using System;

[Serializable]
public class StabEffect : BaseEffect {
  private int[] _damage = new int[] {
    1,
    2,
    3
  };
  private int[] _poisonAmount = new int[] {
    0,
    1,
    2
  };

  public StabEffect() {
  }

  public override void Apply() {
    BattleApp.Instance.ResolveDamage(this._damage[this.Ability.Level], (Unit) BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Physical, (System.Action<int>) null);
    BattleApp.Instance.AddTime(1);
    // Level 0 stops here, matching its zero poison entry and the separate description without
    // poison.
    if (this.Ability.Level <= 0)
      return;
    BattleApp.Instance.CurrentTarget.ApplyEffect((BaseEffect) new PoisonedEffect(this._poisonAmount[this.Ability.Level], (BaseEffect) this, this.Ability));
  }

  public override string DescriptionForLevel(int level) {
    if (level == 0)
      return string.Format(Strings.CARD_STAB_DESCRIPTION, (object) this._damage[level]);
    return string.Format(Strings.CARD_STAB_SUPER_DESCRIPTION, (object) this._damage[level], (object) this._poisonAmount[level]);
  }
}
