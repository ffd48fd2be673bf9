/*
 * Deals fire damage indexed by ability level (1, 3 or 5), then marks the current target with a
 * fire vulnerability buff tied to this card.
 */
using System;

[Serializable]
public class Scorch : BaseEffect {
  private int[] _damage = new int[] {
    1,
    3,
    5
  };

  public Scorch() {
  }

  public override void Apply() {
    BattleApp.Instance.ResolveDamage(this._damage[this.Ability.Level], (Unit) BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Fire, (System.Action<int>) null);
    BattleApp.Instance.CurrentTarget.ApplyEffect((BaseEffect) new VulnerabilityBuff(DamageType.Fire, this.Ability, (BaseEffect) this));
  }

  public override string DescriptionForLevel(int level) {
    return string.Format(Strings.CARD_SCORCH_DESCRIPTION, (object) this._damage[level]);
  }
}
