/*
 * Bleeds the current target and plays a sound, then restores charges to the current player's
 * spells that need recharging. The bleed and the charge amounts are both set by level.
 */
using System;

using System.Collections.Generic;

using UnityEngine;

[Serializable]
public class BloodMagic : BaseEffect
{
    public int[] ChargesRestored = new int[]{ 1, 2, 3 };
    public int[] BleedAmount = new int[]{ 1, 2, 3 };

    public override void Apply() {
        BattleApp.Instance.AddTime(1);
        BattleApp.Instance.CurrentTarget.ApplyEffect(new BleedBuff(BleedAmount[Ability.Level], this, Ability));
        FMODUnity.RuntimeManager.PlayOneShot(Sounds.COMBAT_SELF_DAMAGE, default(Vector3));

        // With no spells to recharge, only the bleed and the sound happen.
        if (BattleApp.Instance.CurrentPlayer.SpellsThatNeedRecharge.Count == 0) {
            return;
        }

        List<AbilityData> spells = BattleApp.Instance.CurrentPlayer.SpellsThatNeedRecharge;
        // Trims the list to its first three entries. RemoveRange acts on the list object the
        // property returned.
        if (spells.Count > 3) {
            spells.RemoveRange(3, spells.Count - 3);
        }

        // For the hero, a task is queued over all the kept spells. Any other player restores
        // charges directly, and only to the first spell.
        if (BattleApp.Instance.CurrentPlayer == Singleton<Session>.Instance.Hero) {
            Timeline.Instance.QueueAction(new ProcessRestoreChargesTask(spells, ChargesRestored[Ability.Level]));
        } else {
            (spells[0] as Spell).Charges.Update(ChargesRestored[Ability.Level]);
        }
    }

    public override string DescriptionForLevel(int level) {
        string amount = Strings.CHARGE;
        // Uses the plural word when more than one charge is restored, which is at levels 1 and 2.
        if (ChargesRestored[level] > 1) {
            amount = Strings.CHARGES;
        }
        return string.Format(Strings.CARD_BLOOD_MAGIC_DESCRIPTION, BleedAmount[level], ChargesRestored[level], amount);
    }
}
