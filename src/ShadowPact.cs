/*
 * Deals heavy dark damage and applies a forsaken buff to the target, but drawing the card after
 * its charges run out hurts the drawer.
 */
using System;

[Serializable]
public class ShadowPact : BaseEffect {
  private int[] _damage = new int[] {
    5,
    9,
    15
  };
  private int[] _damageWhenDrawn = new int[] {
    2,
    3,
    4
  };

  public ShadowPact() {
  }

  public override void Apply() {
    BattleApp.Instance.ResolveDamage(this._damage[this.Ability.Level], (Unit) BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Dark, (System.Action<int>) null);
    BattleApp.Instance.CurrentTarget.ApplyEffect((BaseEffect) new ForsakenBuff((BaseEffect) this, this.Ability));
  }

  public override void OnDrawn() {
    // Drawing hurts only when the spell has no charges left. The current player is both source and
    // target, so the self-damage goes through the same ResolveDamage path as an attack.
    if (((Spell) this.Ability).Charges.Current != 0)
      return;
    BattleApp.Instance.ResolveDamage(this._damageWhenDrawn[this.Ability.Level], (Unit) BattleApp.Instance.CurrentPlayer, (Unit) BattleApp.Instance.CurrentPlayer, DamageType.Dark, (System.Action<int>) null);
  }

  public override string DescriptionForLevel(int level) {
    return string.Format(Strings.CARD_SHADOW_PACT_DESCRIPTION, (object) this._damage[level], (object) this._damageWhenDrawn[level]);
  }
}
