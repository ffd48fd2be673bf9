/*
 * Lasting buff that adds a flat bonus to spell damage for the unit carrying it and removes itself
 * the first time that unit is healed.
 */
using UnityEngine;

public class ShadowBurnBuff : BaseEffect {
  private int _bonusDamageAmount;

  public ShadowBurnBuff(int bonusDamage, AbilityData ability, BaseEffect parentEffect) {
    this._bonusDamageAmount = bonusDamage;
    this.Ability = ability;
    this.ParentEffect = parentEffect;
    this.Duration = 99;
  }

  public override int BonusSpellDamage() {
    return this._bonusDamageAmount;
  }

  public override void OnHealed() {
    this.AttachedUnit.RemoveEffect((BaseEffect) this);
  }

  public override string EffectName() {
    return Strings.CARD_SHADOWBURN;
  }

  public override string BuffRepresentation {
    get {
      // Returns an empty string, so no number is shown with the buff.
      return string.Empty;
    }
  }
}
