/*
 * Gives the card's owner a lasting buff that resists fire and wind damage by a level-indexed
 * fraction. Repeat casts keep the strongest fraction instead of adding, so merging never raises it
 * above the largest of the merged values.
 */
using System;
using FMODUnity;
using UnityEngine;

[Serializable]
public class Shades : BaseEffect {
  public float[] ReductionAmount = new float[] {
    0.25f,
    0.5f,
    0.75f
  };

  public Shades() {
  }

  public override void Apply() {
    this.Ability.Owner.ApplyEffect((BaseEffect) new Shades.Buff(this.ReductionAmount[this.Ability.Level], this.Ability, (BaseEffect) this));
  }

  public override string DescriptionForLevel(int level) {
    // Fractions become whole percentages for the text: 0.5 shows as 50.
    return string.Format(Strings.CARD_SHADES_DESCRIPTION, (object) ((double) this.ReductionAmount[level] * 100.0));
  }

  public class Buff : BaseEffect {
    public float ReductionAmount;

    public Buff(float reductionAmount, AbilityData ability, BaseEffect parentEffect) {
      this.ReductionAmount = reductionAmount;
      this.Ability = ability;
      this.ParentEffect = parentEffect;
      this.Duration = 99;
    }

    public override string EffectName() {
      return Strings.CARD_SHADES;
    }

    public override string BuffRepresentation {
      get {
        return (double) this.ReductionAmount * 100.0 + "%";
      }
    }

    public override float DamageResistance(DamageType damageType) {
      // Every other damage type gets no reduction from this buff.
      if (damageType == DamageType.Fire || damageType == DamageType.Wind)
        return this.ReductionAmount;
      return 0.0f;
    }

    public override void Merge(BaseEffect effect) {
      // Merging 0.25 into 0.75 leaves 0.75.
      this.ReductionAmount = Mathf.Max(this.ReductionAmount, (effect as Shades.Buff).ReductionAmount);
    }
  }
}
