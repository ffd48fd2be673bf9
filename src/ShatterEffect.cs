/*
 * Deals ice damage that is higher when the current target has a frozen buff. The same check feeds
 * the in-battle description, which shows the amount that would be dealt now next to both table
 * values.
 */
using System;
using FMODUnity;

[Serializable]
public class ShatterEffect : BaseEffect {
  private int[] _normalDamage = new int[] {
    2,
    3,
    5
  };
  private int[] _shatterDamage = new int[] {
    5,
    7,
    12
  };

  public ShatterEffect() {
  }

  public override void Apply() {
    BattleApp.Instance.ResolveDamage(this._damageToDeal, (Unit) BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Ice, (System.Action<int>) null);
  }

  public override string DescriptionForLevel(int level) {
    // Outside a battle the target lookup is skipped and only the two table values are shown.
    if (BattleApp.Instance != null && BattleApp.Instance.IsBattleGoing)
      return string.Format(Strings.CARD_SHATTER_DESCRIPTION, (object) this._damageToDeal, (object) this._normalDamage[level], (object) this._shatterDamage[level]);
    return string.Format(Strings.CARD_SHATTER_DESCRIPTION_OOB, (object) this._normalDamage[level], (object) this._shatterDamage[level]);
  }

  private int _damageToDeal {
    get {
      bool flag = false;
      foreach (BaseEffect effects in BattleApp.Instance.CurrentTarget.EffectsRef) {
        // This is an exact type comparison, so a subclass of FrozenBuff does not count.
        if (effects.GetType() == typeof (FrozenBuff)) {
          flag = true;
          break;
        }
      }
      if (flag)
        return this._shatterDamage[this.Ability.Level];
      return this._normalDamage[this.Ability.Level];
    }
  }
}
