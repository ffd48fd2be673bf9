/*
 * Attaches a spell damage buff to the card's owner with a level bonus of 1, 3 or 5; repeat casts
 * add together in the buff.
 */
using System;

[Serializable]
public class StaffEffect : BaseEffect {
  private int[] _bonusDamage = new int[] {
    1,
    3,
    5
  };

  public StaffEffect() {
  }

  public override void Apply() {
    this.Ability.Owner.ApplyEffect((BaseEffect) new StaffBuff(this._bonusDamage[this.Ability.Level], (BaseEffect) this, this.Ability));
  }

  public override string DescriptionForLevel(int level) {
    return string.Format(Strings.CARD_STAFF_DESCRIPTION, (object) this._bonusDamage[level]);
  }
}
