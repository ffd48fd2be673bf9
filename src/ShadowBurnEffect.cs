/*
 * Deals dark damage, heals the current player based on this spell's remaining charges, and marks
 * the target with a forsaken buff.
 */
using System;
using FMODUnity;
using UnityEngine;

[Serializable]
public class ShadowBurnEffect : BaseEffect {
  private int[] _damage = new int[] {
    3,
    6,
    9
  };
  private int[] _healPerCharge = new int[] {
    1,
    1,
    2
  };

  public ShadowBurnEffect() {
  }

  public override void Apply() {
    RuntimeManager.PlayOneShot(Sounds.COMBAT_HEAL, new Vector3());
    BattleApp.Instance.ResolveDamage(this._damage[this.Ability.Level], (Unit) BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Dark, (System.Action<int>) null);
    // Heal is perCharge × current charges + 1: level 2 with 3 charges gives 2 × 3 + 1 = 7, and
    // with no charges left it still heals 1. The cast requires the ability to be a Spell.
    Actions.Heal((Unit) BattleApp.Instance.CurrentPlayer, this._healPerCharge[this.Ability.Level] * ((Spell) this.Ability).Charges.Current + 1);
    BattleApp.Instance.CurrentTarget.ApplyEffect((BaseEffect) new ForsakenBuff((BaseEffect) this, this.Ability));
  }

  public override string DescriptionForLevel(int level) {
    return string.Format(Strings.CARD_SHADOWBURN_DESCRIPTION, (object) this._damage[level], (object) this._healPerCharge[level]);
  }
}
