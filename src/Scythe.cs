/*
 * Attaches a lasting buff to the card's owner. When attack damage is dealt and the current card is
 * not a spell, the buff heals the current player and drains the current target's stamina. Both
 * amounts come from level-indexed tables, and casting again merges the new amounts into the
 * existing buff.
 */
using System;
using FMODUnity;
using UnityEngine;

[Serializable]
public class Scythe : BaseEffect {
  private int[] _healthRestored = new int[] {
    1,
    2,
    3
  };
  private int[] _staminaDrained = new int[] {
    1,
    2,
    3
  };

  public Scythe() {
  }

  public override void Apply() {
    // Both tables are read with the same level, so they must keep the same length.
    this.Ability.Owner.ApplyEffect((BaseEffect) new Scythe.Buff(this._healthRestored[this.Ability.Level], this._staminaDrained[this.Ability.Level], this.Ability, (BaseEffect) this));
  }

  public override string DescriptionForLevel(int level) {
    return string.Format(Strings.CARD_SCYTHE_DESCRIPTION, (object) this._healthRestored[level], (object) this._staminaDrained[level]);
  }

  [Serializable]
  public class Buff : BaseEffect {
    public int StaminaDrained;
    public int HealthRestored;

    public Buff(int healthRestored, int staminaDrained, AbilityData ability, BaseEffect parentEffect) {
      this.HealthRestored = healthRestored;
      this.StaminaDrained = staminaDrained;
      this.Ability = ability;
      this.ParentEffect = parentEffect;
      this.Duration = 99;
    }

    /// <summary>
    /// Only the heal amount is returned as the short representation; the drain appears only in
    /// CustomDescription.
    /// </summary>
    public override string BuffRepresentation {
      get {
        return this.HealthRestored.ToString();
      }
    }

    public override string CustomDescription() {
      return string.Format(Strings.CARD_SCYTHE_DESCRIPTION, (object) this.HealthRestored, (object) this.StaminaDrained);
    }

    public override string EffectName() {
      return this.Ability.Title;
    }

    /// <summary>
    /// Sums both fields: level 1 (2, 2) merged with level 2 (3, 3) gives heal 5 and drain 5.
    /// </summary>
    public override void Merge(BaseEffect effect) {
      this.StaminaDrained += (effect as Scythe.Buff).StaminaDrained;
      this.HealthRestored += (effect as Scythe.Buff).HealthRestored;
    }

    /// <summary>
    /// The check is on the player's current card, not on the damage type. The heal always targets
    /// the current player and the drain the current target, whichever unit carries the buff.
    /// </summary>
    public override void OnAttackDamageDealt(int damage, DamageType damageType, Unit attacker, Unit defender) {
      AbilityData currentCard = BattleApp.Instance.CurrentPlayer.CurrentCard;
      if (currentCard is Spell)
        return;
      Actions.Heal((Unit) BattleApp.Instance.CurrentPlayer, this.HealthRestored);
      Actions.UpdateStamina(BattleApp.Instance.CurrentTarget, -this.StaminaDrained);
    }
  }
}
