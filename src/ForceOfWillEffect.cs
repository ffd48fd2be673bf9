/*
 * Applies a ForceOfWillBuff to the current player, with the cost reduction taken from a five-level
 * table. The buff's constructor takes the parent effect before the ability.
 */
using UnityEngine;

[System.Serializable]
public class ForceOfWillEffect : BaseEffect {
  private int[] _costReduction = new int[] { 1, 2, 3, 5, 7 };

  public override void Apply () {
    BattleApp.Instance.CurrentPlayer.ApplyEffect (new ForceOfWillBuff (_costReduction[Ability.Level], this, Ability));
  }

  public override string DescriptionForLevel (int level) {
    return string.Format (Strings.CARD_FORCE_OF_WILL_DESCRIPTION, _costReduction[level]);
  }
}
