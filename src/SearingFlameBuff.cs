/*
 * Debuff that takes a fixed amount of stamina from the unit it is attached to after every card
 * played, for the duration the caller sets.
 */
using System;

[Serializable]
public class SearingFlameBuff : BaseEffect {
  private int _staminaLoss;

  public SearingFlameBuff(int staminaLoss, int duration, BaseEffect parentEffect, AbilityData ability) {
    this._staminaLoss = staminaLoss;
    this.ParentEffect = parentEffect;
    this.Ability = ability;
    this.Duration = duration;
  }

  public override void AfterCardPlayed(AbilityData data) {
    this.AttachedUnit.Stamina.Update(-this._staminaLoss);
  }
}
