/*
 * Calls AddTime(1), then restores charges to the current player's spells that need recharging; the
 * static helper also accepts an optional filter. For the session hero, the restore is queued as a
 * timeline task over up to three spells; for any other player, only the first spell is updated
 * directly.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using FMODUnity;

[Serializable]
public class MeditateEffect : BaseEffect
{
	public int[] ChargesRestored = new[] { 1, 2, 3, 4, 5 };
	
	public override void Apply()
	{
        BattleApp.Instance.AddTime(1);
        DoMeditateEffect(Ability, null);
	}

	public override string DescriptionForLevel(int level)
	{
		string charges = Strings.CHARGE;
		if (ChargesRestored[level] > 1)
		{
			charges = Strings.CHARGES;
		}
		return string.Format(Strings.CARD_MEDITATE_DESCRIPTION, ChargesRestored[level], charges);
	}

    public static void DoMeditateEffect(AbilityData ability, Func<AbilityData, bool> selectionFunction = null)
    {
        // With nothing to restore, or nothing left after filtering, a neutral sound plays and no
        // charges change.
        if (BattleApp.Instance.CurrentPlayer.SpellsThatNeedRecharge.Count == 0)
        {
            RuntimeManager.PlayOneShot(Sounds.COMBAT_BUFF_NEUTRAL);
            return;
        }

        List<AbilityData> possibleSpells = BattleApp.Instance.CurrentPlayer.SpellsThatNeedRecharge;
        if (selectionFunction != null)
        {
            possibleSpells = possibleSpells.Where(card => selectionFunction(card)).ToList();
        }
        if (possibleSpells.Count == 0)
        {
            RuntimeManager.PlayOneShot(Sounds.COMBAT_BUFF_NEUTRAL);
            return;
        }

        List<AbilityData> restoredSpells = possibleSpells;
        // Trims the list to its first three entries.
        if (restoredSpells.Count > 3)
        {
            restoredSpells.RemoveRange(3, restoredSpells.Count - 3);
        }
        if (BattleApp.Instance.CurrentPlayer == Session.Instance.Hero)
        {
            // The amount is the level plus one, so level 0 restores 1 charge.
            Timeline.Instance.QueueAction(new ProcessRestoreChargesTask(restoredSpells, ability.Level + 1));
        }
        else
        {
            (restoredSpells[0] as Spell).Charges.Update(ability.Level + 1);
        }
    }
}
