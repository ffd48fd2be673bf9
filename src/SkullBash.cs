/*
 * Deals physical damage and then, if the target has any buffs, removes one chosen at random and
 * adds one unit of time.
 */
using System;
using FMODUnity;
using System.Collections.Generic;
using System.Linq;

[Serializable]
public class SkullBash : BaseEffect {
  private int[] _damage = new int[] {
    8,
    10,
    12
  };

  public SkullBash() {
  }

  public override void Apply() {
    BattleApp.Instance.ResolveDamage(this._damage[this.Ability.Level], (Unit) BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Physical, (System.Action<int>) null);
    // Early exit when the target has no effects at all.
    if (BattleApp.Instance.CurrentTarget.EffectsRef.Count <= 0)
      return;
    List<BaseEffect> list = BattleApp.Instance.CurrentTarget.EffectsRef.Where<BaseEffect>((Func<BaseEffect, bool>) (card => card.IsBuff)).ToList<BaseEffect>();
    if (list.Count <= 0)
      return;
    // The session's shared generator picks the index. The time bonus and sound come only when a
    // buff was actually removed.
    BaseEffect effect = list[Singleton<Session>.Instance.Rng.Next(list.Count)];
    BattleApp.Instance.CurrentTarget.RemoveEffect(effect);
    BattleApp.Instance.AddTime(1);
    RuntimeManager.PlayOneShot(Sounds.COMBAT_DEBUFF_NO_DAMAGE, new UnityEngine.Vector3());
  }

  public override string DescriptionForLevel(int level) {
    return string.Format(Strings.CARD_SKULL_BASH_DESCRIPTION, (object) this._damage[level]);
  }
}
