/*
 * Deals light damage, then walks the owner's cards in order and adds one charge to each Smite card
 * that is not full, stopping after the level's count. A sound plays only if at least one card was
 * charged.
 */
using System;
using FMODUnity;
using UnityEngine;

[Serializable]
public class DivineFury : BaseEffect
{
	private readonly int[] _cardsToCharge = {1, 2, 3};
	private readonly int[] _damage = {5, 10, 15};

	public DivineFury()
	{
	}
	
	public override void Apply() {
		BattleApp.Instance.ResolveDamage(_damage[Ability.Level], BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Light);

		var needsSound = false;
		var reset = _cardsToCharge[Ability.Level];
		for (var i = 0; i < Ability.Owner.AllCards.Count; i++) {
			var card = Ability.Owner.AllCards[i];
			if (card.Effect is SmiteEffect) {
				var spell = card as Spell;
				if (!spell.Charges.IsMax)
				{
					spell.Charges.Update(1);
					needsSound = true;
					// The countdown drops only when a charge is actually added, so full Smites are
					// skipped and each card gains at most one charge.
					if (--reset == 0) {
						break;
					}
				}
			}
		}
		
		if (needsSound) {
			RuntimeManager.PlayOneShot(Sounds.COMBAT_MEDITATE);
		}
	}

	public override string DescriptionForLevel(int level) {
		return string.Format(Strings.CARD_DIVINE_FURY_DESCRIPTION, _damage[level], _cardsToCharge[level]);
	}
}
