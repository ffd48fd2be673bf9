/*
 * Grants block to the current player and removes one randomly chosen debuff. When drawn, it heals
 * the player by a per-charge amount times the spell's current charges.
 */
using System.Linq;
using System.Collections.Generic;
using System;

[System.Serializable]
public class HanasProtection : BaseEffect {
  private int[] _block = new int[3] { 3, 5, 8 };
  private int[] _healPerCharge = new int[3] { 1, 2, 4 };

  public override void Apply () {
    BattleApp.Instance.CurrentPlayer.ApplyEffect (new BlockBuff (_block[Ability.Level], this, Ability));

    try {
      List<BaseEffect> debuffs = BattleApp.Instance.CurrentPlayer.EffectsRef.Where ((BaseEffect effect) => { return !effect.IsBuff; }).ToList ();
      debuffs.Shuffle (Session.Instance.Rng);
      // First throws on an empty list; the empty catch turns this into a no-op when the player has
      // no debuff.
      BaseEffect debuff = debuffs.First ();
      BattleApp.Instance.CurrentPlayer.RemoveEffect (debuff);
    } catch (Exception) { // There's no debuff to be removed
    }
  }

  public override string DescriptionForLevel (int level) {
    return string.Format (Strings.CARD_HANAS_PROTECTION_DESCRIPTION, _block[level], _healPerCharge[level]);
  }

  public override void OnDrawn () {
    // Example at level 1 with 3 charges: 2 * 3 = 6 healed. Ability must be a Spell.
    Actions.Heal (BattleApp.Instance.CurrentPlayer, _healPerCharge[Ability.Level] * (Ability as Spell).Charges.Current);
  }
}
