/*
 * Deals dark damage and, if the target is then below half health, refills one charge on some of
 * the caster's spells that are not full. The refill runs in the callback given to ResolveDamage,
 * so the health check happens when that callback is invoked rather than before the damage call.
 */
using System;
using FMODUnity;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[Serializable]
public class SapMana : BaseEffect {
  private int[] _damage = new int[] {
    3,
    6,
    12
  };

  public SapMana() {
  }

  public override void Apply() {
    BattleApp.Instance.ResolveDamage(this._damage[this.Ability.Level], (Unit) BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Dark, (System.Action<int>) (damage => {
      bool flag1 = (double) BattleApp.Instance.CurrentTarget.Hp.Percentage < 0.5;
      bool flag2 = false;
      if (flag1) {
        List<Spell> spells = this.Ability.Owner.Spells;
        List<Spell> list = spells.Where<Spell>((Func<Spell, bool>) (spell => spell.Charges.Current < spell.Charges.Max)).ToList<Spell>();
        list.Shuffle<Spell>(Singleton<Session>.Instance.Rng);
        // Restores at most Level + 1 spells. At level 2 with only two non-full spells, both get a
        // charge; when more qualify, the shuffle with the session Rng decides which ones.
        for (int index = 0; index < Mathf.Min(list.Count, this.Ability.Level + 1); ++index) {
          list[index].Charges.Update(1);
          flag2 = true;
        }
      }
      // The sound plays only if at least one charge was given.
      if (!flag2)
        return;
      RuntimeManager.PlayOneShot(Sounds.COMBAT_MEDITATE, new Vector3());
    }));
  }

  public override string DescriptionForLevel(int level) {
    return string.Format(Strings.CARD_SAP_MANA_DESCRIPTION, (object) this._damage[level], (object) (level + 1), level > 0 ? (object) Strings.SPELLS : (object) Strings.SPELL);
  }
}
