/*
 * Each use adds time, makes the card cost 2 more for the rest of the battle, and adds one charge
 * to spells that need recharging, up to a per-level count. CostReduction turns the accumulated
 * increase into a negative reduction, capped by the owner's maximum stamina. OnAfterBattle clears
 * the increase. During battle the description shows how many spells would actually be charged.
 */
using System;
using FMODUnity;
using UnityEngine;

[Serializable]
public class DevilsBargain : BaseEffect
{
	private int CostIncrease;
	public int BaseCost = 2;
	private readonly int[] _cardsToCharge = { 2, 3, 4 };
	
	public DevilsBargain()
	{
	}

	public override void Apply() {
		BattleApp.Instance.AddTime(1);
		CostIncrease += 2;
		
		var spellsThatNeedRecharge = Ability.Owner.SpellsThatNeedRecharge;
		if (spellsThatNeedRecharge.Count > 0) {
			RuntimeManager.PlayOneShot(Sounds.COMBAT_MEDITATE);
			// Example: level 1 with two spells needing recharge charges min(3, 2) = 2 of them,
			// taken from the front of the list.
			var numSpellsToCharge = Math.Min(_cardsToCharge[Ability.Level], spellsThatNeedRecharge.Count);
			for (var i = 0; i < numSpellsToCharge; i++) {
				var spell = spellsThatNeedRecharge[i] as Spell;
				spell.Charges.Update(1);
			}
		} else {
			RuntimeManager.PlayOneShot(Sounds.COMBAT_BUFF_NEUTRAL);
		}
	}

	public override int CostReduction() {
		// Example: BaseCost 2, CostIncrease 4 and max stamina 5 give min(6, 5) = 5, returning −3,
		// so the cost rises by 3.
		var newCost = Math.Min(CostIncrease + BaseCost, Ability.Owner.Stamina.Max);
		return BaseCost - newCost;
	}

	public override string DescriptionForLevel(int level) {
		if (BattleApp.Instance.IsBattleGoing) {
			var spellsThatNeedRecharge = Ability.Owner.SpellsThatNeedRecharge;
			
			var numSpellsToCharge = Math.Min(_cardsToCharge[level], spellsThatNeedRecharge.Count);
			// Asterisks wrap the live count so it differs from the plain table value shown outside
			// battle.
			return string.Format(Strings.CARD_DEVILS_BARGAIN_DESCRIPTION, "*" + numSpellsToCharge + "*");
		}
		return string.Format(Strings.CARD_DEVILS_BARGAIN_DESCRIPTION, _cardsToCharge[level]);
	}

	public override void OnAfterBattle() {
		CostIncrease = 0;
	}
}
