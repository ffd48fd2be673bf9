/*
 * Lasting buff that adds a flat bonus to spell damage. Repeated casts sum the bonus, and the
 * buff's description and short representation both come from it.
 */
using System;
using UnityEngine;

[Serializable]
public class StaffBuff : BaseEffect {
  private int BonusDamage;

  public StaffBuff(int bonusSpellDamage, BaseEffect parentEffect, AbilityData ability) {
    this.Duration = 99;
    this.BonusDamage = bonusSpellDamage;
    this.ParentEffect = parentEffect;
    this.Ability = ability;
  }

  public override int BonusSpellDamage() {
    return this.BonusDamage;
  }

  public override string EffectName() {
    return Strings.CARD_STAFF;
  }

  public override string CustomDescription() {
    return string.Format(Strings.CARD_STAFF_DESCRIPTION, (object) this.BonusDamage);
  }

  public override string BuffRepresentation {
    get {
      return this.BonusDamage.ToString();
    }
  }

  /// <summary>
  /// Empty override, so whatever the base class does on AfterTurn is not run for this buff.
  /// </summary>
  public override void AfterTurn() {
  }

  public override void Merge(BaseEffect effect) {
    this.BonusDamage += (effect as StaffBuff).BonusDamage;
  }
}
