/*
 * Gives the owner a buff with Duration 1 that grants immunity to Basic damage. It also raises the
 * owner's stamina by a level-based amount and shows floating white text for the gain.
 */
using UnityEngine;

[System.Serializable]
public class Hearty : BaseEffect {
  private int[] _staminaGained = new int[] { 2, 4, 6 };

  public override void Apply () {
    Ability.Owner.ApplyEffect (new Buff (Ability, this));
    Ability.Owner.Stamina.Update (_staminaGained[Ability.Level]);
    // The text uses the same table entry as the stamina gain, so it shows 4 at level 1.
    SCT.Show (string.Format (Strings.SCT_STAMINA, _staminaGained[Ability.Level]), Color.white, Ability.Owner.View.gameObject);
  }

  public override string DescriptionForLevel (int level) {
    return string.Format (Strings.CARD_HEARTY_DESCRIPTION, _staminaGained[level]);
  }

  class Buff : BaseEffect {
    public Buff (AbilityData ability, BaseEffect parentEffect) {
      Duration = 1;
      Ability = ability;
      ParentEffect = parentEffect;
    }

    public override DamageType Immunity { get { return DamageType.Basic; } }

    public override string EffectName () {
      return Strings.CARD_HEARTY;
    }

    public override void Merge (BaseEffect effect) {
      // Merging sums the durations, so two Hearty plays stack to Duration 2.
      Duration += (effect as Buff).Duration;
    }
  }
}
