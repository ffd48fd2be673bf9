/*
 * Removes every effect on the current player whose IsBuff is false.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class CleansingPotion : Potion
{
    public override void Apply() {
        // Gathering the effects first keeps RemoveEffect from changing EffectsRef while the
        // foreach is enumerating it.
        List<BaseEffect> effectsToRemove = new List<BaseEffect>();
        foreach (BaseEffect e in BattleApp.Instance.CurrentPlayer.EffectsRef) {
            if (!e.IsBuff) {
                effectsToRemove.Add(e);
            }
        }
        foreach (BaseEffect e in effectsToRemove) {
            BattleApp.Instance.CurrentPlayer.RemoveEffect(e);
        }
    }

    public override string DescriptionForLevel(int level) {
        return Strings.CARD_POTION_CLEANSING_DESCRIPTION;
    }
}
