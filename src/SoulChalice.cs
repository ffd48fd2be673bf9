/*
 * Gives the current player a long-lasting buff that counts curse damage and dark attack damage and
 * heals on every third one. Apply attaches the buff. Its two hooks feed one counter, which resets
 * after each heal.
 */
using System;
using FMODUnity;
using UnityEngine;

[Serializable]
public class SoulChalice : BaseEffect {
  private int[] _healing = new int[] {
    4,
    8,
    12
  };

  public SoulChalice() {
  }

  public override void Apply() {
    BattleApp.Instance.CurrentPlayer.ApplyEffect((BaseEffect) new SoulChalice.Buff(this._healing[this.Ability.Level], this.Ability, (BaseEffect) this));
  }

  public override string DescriptionForLevel(int level) {
    return string.Format(Strings.CARD_SOUL_CHALICE_DESCRIPTION, (object) this._healing[level]);
  }

  public class Buff : BaseEffect {
    /// <summary>
    /// Trigger count, which stays between 0 and 2 between calls.
    /// </summary>
    private int _count;
    public int HealAmount;

    public Buff(int healAmount, AbilityData ability, BaseEffect parent) {
      this.HealAmount = healAmount;
      this.Ability = ability;
      this.ParentEffect = parent;
      this.Duration = 999;
    }

    public override void OnCurseDamageInflicted() {
      this.UpdateTriggerCount();
    }

    public override void OnAttackDamageDealt(int damage, DamageType damageType, Unit attacker, Unit defender) {
      if (damageType != DamageType.Dark)
        return;
      this.UpdateTriggerCount();
    }

    private void UpdateTriggerCount() {
      ++this._count;
      // On the third trigger the counter goes back to 0 before the attached unit is healed.
      if (this._count != 3)
        return;
      this._count = 0;
      RuntimeManager.PlayOneShot(Sounds.COMBAT_HEAL, new Vector3());
      Actions.Heal(this.AttachedUnit, this.HealAmount);
    }

    public override void Merge(BaseEffect effect) {
      // Adds the heal amounts but keeps the existing counter: 4 merged into 8 heals 12 on the next
      // third trigger.
      this.HealAmount += (effect as SoulChalice.Buff).HealAmount;
    }

    public override string BuffRepresentation {
      get {
        // Shows progress toward the next heal, such as 2/3.
        return string.Format("{0}/{1}", (object) this._count, (object) 3);
      }
    }

    public override string CustomDescription() {
      return string.Format(Strings.CARD_SOUL_CHALICE_DESCRIPTION, (object) this.HealAmount);
    }

    public override string EffectName() {
      return Strings.CARD_SOUL_CHALICE;
    }

    public override string SpriteName {
      get {
        return Sprites.CARD_SOUL_CHALICE;
      }
    }
  }
}
