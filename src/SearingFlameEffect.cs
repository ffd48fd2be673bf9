/*
 * Deals fire damage from the shared low damage progression and puts a stamina-loss buff with
 * duration 1 on the current target. Description and effect index both tables with the same level.
 */
using System;

[Serializable]
public class SearingFlameEffect : BaseEffect {
  /// <summary>
  /// Stamina lost per card played, by level; level 3 gives 2.
  /// </summary>
  private int[] _staminaLoss = new int[] {
    1,
    1,
    2,
    2,
    3
  };

  public SearingFlameEffect() {
  }

  public override void Apply() {
    BattleApp.Instance.ResolveDamage(Stats.LOW_DAMAGE_PROGRESSION[this.Ability.Level], (Unit) BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Fire, (System.Action<int>) null);
    BattleApp.Instance.CurrentTarget.ApplyEffect((BaseEffect) new SearingFlameBuff(this._staminaLoss[this.Ability.Level], 1, (BaseEffect) this, this.Ability));
  }

  public override string DescriptionForLevel(int level) {
    return string.Format(Strings.CARD_SEARING_FLAME_DESCRIPTION, (object) Stats.LOW_DAMAGE_PROGRESSION[level], (object) this._staminaLoss[level]);
  }
}
