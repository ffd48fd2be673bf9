/*
 * Gives the owner a buff with Duration 1 that resists non-physical damage by a level-based
 * fraction; Basic and Physical damage get no resistance.
 */
using UnityEngine;

[System.Serializable]
public class HolyProtection : BaseEffect {
  readonly float[] _reductionAmount = new float[] { 0.25f, 0.5f, 0.75f };

  public override void Apply () {
    Ability.Owner.ApplyEffect (new Buff (_reductionAmount[Ability.Level], Ability, this));
  }

  public override string DescriptionForLevel (int level) {
    // The fraction is multiplied by 100 for display, so 0.5 becomes 50.
    return string.Format (Strings.CARD_HOLY_PROTECTION_DESCRIPTION, _reductionAmount[level] * 100);
  }

  public class Buff : BaseEffect {
    public float ReductionAmount;

    public Buff (float reductionAmount, AbilityData ability, BaseEffect parentEffect) {
      ReductionAmount = reductionAmount;
      Ability = ability;
      ParentEffect = parentEffect;
      Duration = 1;
    }

    public override string EffectName () {
      return Strings.CARD_HOLY_PROTECTION;
    }

    public override string BuffRepresentation {
      // Shows, for example, 75% for a fraction of 0.75.
      get { return (ReductionAmount * 100) + "%"; }
    }

    public override float DamageResistance (DamageType damageType) {
      if (damageType == DamageType.Basic || damageType == DamageType.Physical)
        return 0;
      // Returns a fraction, for example 0.25 at level 0 against Fire or Dark damage.
      return ReductionAmount;
    }
  }
}
