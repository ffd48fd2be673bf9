/*
 * Picks a random spell of the current target by shuffling a copy of its spell list with the
 * session RNG. It shows that spell in the modal layer at the target's position. After half a
 * second it removes charges, shrinks and destroys the card view, and heals the caster per charge
 * that was actually available. Time is added before the empty check, so it is spent even when the
 * target has no spells.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using FMODUnity;
using UnityEngine;

[Serializable]
public class DevourMagic : BaseEffect
{
	private readonly int[] _healingPerCharge = { 4, 4, 5 };
	private readonly int[] _chargesRemoved = { 1, 2, 3 };
	
	public DevourMagic()
	{
	}
	
	public override void Apply() {
		BattleApp.Instance.AddTime(1);
		var allSpells = new List<AbilityData>();
		allSpells.AddRange(BattleApp.Instance.CurrentTarget.Spells.ToArray());
		allSpells.Shuffle(Session.Instance.Rng);
		if (allSpells.Count == 0) {
			return;
		}

		var spell = allSpells[0];
		Ui.ShowAbilityView(spell);
		Ui.MoveToModal(spell.View.gameObject, 0);
		spell.View.gameObject.transform.position = BattleApp.Instance.CurrentTarget.View.transform.position;

		// Measured before the delay so the heal counts only existing charges: a spell with 1
		// charge at level 2 heals 5 × min(1, 3) = 5.
		var numChargesRemoved = Mathf.Min((spell as Spell).Charges.Current, _chargesRemoved[Ability.Level]);
		new DelayedAction(() => {
			(spell as Spell).Charges.Update(-_chargesRemoved[Ability.Level]);
			spell.View.gameObject.transform.DOScale(0f, 0.25f).SetDelay(1.0f).OnComplete(() => UnityEngine.Object.Destroy(spell.View.gameObject));
			Actions.Heal(BattleApp.Instance.CurrentPlayer, _healingPerCharge[Ability.Level] * numChargesRemoved);
			// The heal call still runs with 0 when nothing was removed; only the sound is skipped.
			if (numChargesRemoved > 0) {
				RuntimeManager.PlayOneShot(Sounds.COMBAT_HEAL);
			}
		}, 0.5f).Start();
	}

	public override string DescriptionForLevel(int level) {
		return string.Format(Strings.CARD_DEVOUR_MAGIC_DESCRIPTION, 
			_chargesRemoved[level],
			_chargesRemoved[level] > 1 ? Strings.CHARGES : Strings.CHARGE,
			_healingPerCharge[level]);
	}
}
