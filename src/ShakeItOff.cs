/*
 * Adds one unit of time and strips up to Level + 1 debuffs from the card's owner, in the order
 * they sit in its effect list.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class ShakeItOff : BaseEffect {
  public ShakeItOff() {
  }

  public override void Apply() {
    BattleApp.Instance.AddTime(1);
    int num = this.Ability.Level + 1;
    List<BaseEffect> baseEffectList = new List<BaseEffect>();
    // Effects are collected first and removed afterwards, so the effect list is not changed while
    // it is being enumerated. At level 1 the loop stops after two non-buff effects.
    foreach (BaseEffect effects in this.Ability.Owner.EffectsRef) {
      if (!effects.IsBuff) {
        baseEffectList.Add(effects);
        --num;
      }
      if (num == 0)
        break;
    }
    foreach (BaseEffect effect in baseEffectList)
      this.Ability.Owner.RemoveEffect(effect);
  }

  public override string DescriptionForLevel(int level) {
    return string.Format(Strings.CARD_SHAKE_IT_OFF_DESCRIPTION, (object) (level + 1), (object) (level == 0 ? Strings.DEBUFF_SINGULAR : Strings.DEBUFF_PLURAL));
  }
}
