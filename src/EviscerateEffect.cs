/*
 * Deals physical damage to the current target: a level-based base plus a per-card bonus for each
 * card in the current recap's Played list. The description shows the live total only when that
 * list is non-empty.
 */
using FMODUnity;
using UnityEngine;

[System.Serializable]
public class EviscerateEffect : BaseEffect {
  private int[] _damagePerCardPlayed = new int[] { 1, 2, 3 };
  private int[] _baseDamage = new int[] { 1, 3, 5 };

  public override void Apply () {
    BattleApp.Instance.ResolveDamage (TotalDamage (Ability.Level), BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Physical);
  }

  public override string DescriptionForLevel (int level) {
    if (Session.Instance.CurrentRecap != null && Session.Instance.CurrentRecap.Played.Count > 0) {
      return string.Format (Strings.CARD_EVISCERATE_BATTLE_DESCRIPTION, TotalDamage (level), _baseDamage[level], _damagePerCardPlayed[level]);
    } else {
      return string.Format (Strings.CARD_EVISCERATE_DESCRIPTION, _baseDamage[level], _damagePerCardPlayed[level]);
    }
  }

  public int TotalDamage (int level) {
    // Example: at level 1 with 4 cards played, 3 + 2 * 4 = 11. This requires CurrentRecap to be
    // non-null and the level to be between 0 and 2.
    return _baseDamage[level] + _damagePerCardPlayed[level] * Session.Instance.CurrentRecap.Played.Count;
  }
}
