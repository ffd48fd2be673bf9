/*
 * Sets the target's stamina from the caster's own stamina minus a level penalty. Drawing the card
 * while its charges are full plays a sound and adds one unit of time.
 */
using System;
using FMODUnity;
using UnityEngine;

[Serializable]
public class SoulLink : BaseEffect {
  private int[] _staminaPenalty = new int[] {
    2,
    4,
    6
  };

  public SoulLink() {
  }

  public override void Apply() {
    // A player at 10 with level 1 penalty 4 sets the target to 6, capped at the target's maximum.
    BattleApp.Instance.CurrentTarget.Stamina.Set(Mathf.Min(BattleApp.Instance.CurrentTarget.Stamina.Max, BattleApp.Instance.CurrentPlayer.Stamina.Current - this._staminaPenalty[this.Ability.Level]));
  }

  public override void OnDrawn() {
    if (!((Spell) this.Ability).Charges.IsMax)
      return;
    RuntimeManager.PlayOneShot(Sounds.COMBAT_BUFF_NEUTRAL, new Vector3());
    BattleApp.Instance.AddTime(1);
  }

  public override string DescriptionForLevel(int level) {
    return string.Format(Strings.CARD_SOULLINK_DESCRIPTION, (object) this._staminaPenalty[level]);
  }
}
