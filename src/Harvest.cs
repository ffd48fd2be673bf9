/*
 * Deals Dark damage to the current target, then heals the current player and plays a heal sound,
 * but only if the player's stamina is strictly greater than the target's.
 */
using FMODUnity;
using UnityEngine;

[System.Serializable]
public class Harvest : BaseEffect {
  private int[] _damage = new int[] { 4, 5, 6 };
  private int[] _healthRestore = new int[] { 4, 5, 6 };

  public override void Apply () {
    BattleApp.Instance.ResolveDamage (_damage[Ability.Level], BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Dark);
    // The stamina values are compared after ResolveDamage is called; equal stamina gives no heal.
    if (BattleApp.Instance.CurrentPlayer.Stamina.Current > BattleApp.Instance.CurrentTarget.Stamina.Current) {
      Actions.Heal (BattleApp.Instance.CurrentPlayer, _healthRestore[Ability.Level]);
      FMODUnity.RuntimeManager.PlayOneShot (Sounds.COMBAT_HEAL);
    }
  }

  public override string DescriptionForLevel (int level) {
    return string.Format (Strings.CARD_HARVEST_DESCRIPTION, _damage[level], _healthRestore[level]);
  }
}
