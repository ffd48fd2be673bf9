/*
 * Adds one charge each to a random selection of the owner's spells below maximum charges, up to 2,
 * 4 or 8 spells depending on level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[Serializable]
public class MindsEye : BaseEffect
{
	private int[] _spellsToRestore = new[] { 2, 4, 8 };
	
	public override void Apply()
	{
		List<Spell> spells = Ability.Owner.Spells;
		List<Spell> spellsNotCharged = spells.Where(spell => spell.Charges.Current < spell.Charges.Max).ToList();
		spellsNotCharged.Shuffle(Session.Instance.Rng);
		// If fewer spells need charges than the limit allows, every one of them gets a charge. The
		// shuffle uses the session RNG.
		for (int i = 0; i < Mathf.Min(spellsNotCharged.Count, _spellsToRestore[Ability.Level]); i++)
		{
			spellsNotCharged[i].Charges.Update(1);
		}
		
    }

	public override string DescriptionForLevel(int level)
	{
		return string.Format(Strings.CARD_MINDS_EYE_DESCRIPTION, _spellsToRestore[level]);
	}
}
