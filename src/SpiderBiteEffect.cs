/*
 * Adds one unit of time, poisons the current target and lowers its stamina, all by level-indexed
 * amounts. Poison and stamina loss both go 1, 2, 3 over levels 0 to 2.
 */
using System;

[Serializable]
public class SpiderBiteEffect : BaseEffect {
  private int[] _poisonAmount = new int[] {
    1,
    2,
    3
  };
  private int[] _staminaReduction = new int[] {
    1,
    2,
    3
  };

  public SpiderBiteEffect() {
  }

  public override void Apply() {
    BattleApp.Instance.AddTime(1);
    BattleApp.Instance.CurrentTarget.ApplyEffect((BaseEffect) new PoisonedEffect(this._poisonAmount[this.Ability.Level], (BaseEffect) this, this.Ability));
    Actions.UpdateStamina(BattleApp.Instance.CurrentTarget, -this._staminaReduction[this.Ability.Level]);
  }

  public override string DescriptionForLevel(int level) {
    return string.Format(Strings.CARD_SPIDERBITE_DESCRIPTION, (object) this._poisonAmount[level], (object) this._staminaReduction[level]);
  }
}
