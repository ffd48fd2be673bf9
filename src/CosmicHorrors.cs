/*
 * Gives the caster a damage buff and puts curse cards into the current target's discard pile.
 * Apply attaches a nested Buff sized by the ability level. It then starts one coroutine per curse,
 * with staggered delays, so each curse is created and animated on its own. The Buff counts
 * curse-damage notifications and dark attack damage reported to its holder. On every fourth event
 * it resets the count and deals dark damage to the holder's opponent.
 */
using System.Collections;
using System;
using FMODUnity;
using UnityEngine;

[Serializable]
public class CosmicHorrors : BaseEffect {
	/// <summary>
	/// Per-level tables are indexed by Ability.Level or the level argument, so valid levels are 0
	/// to 2.
	/// </summary>
	private readonly int[] _numCurses = {1, 2, 3};
	private readonly int[] _damage = {8, 16, 24};
	/// <summary>
	/// Static, so the description text and every Buff instance share the same threshold of 4.
	/// </summary>
	private static readonly int _triggerCount = 4;
	
	public CosmicHorrors()
	{
	}

	public override void Apply() {
		BattleApp.Instance.CurrentPlayer.ApplyEffect(new Buff(_damage[Ability.Level], Ability, this));
		
		for (var i = 0; i < _numCurses[Ability.Level]; i++) {
			// Level 2 starts three coroutines with delays of 0, 0.2 and 0.4 seconds, so the curses
			// arrive one after another.
			CoroutineHandler.Instance.StartCoroutine(AddCurseWithDelay(0.2f * i));
		}
	}

	public override string DescriptionForLevel(int level) {
		var desc = string.Format(Strings.CARD_COSMIC_HORRORS_DRAW, _numCurses[level],
			CurseEffect.SingularOrPluralString(_numCurses[level]));
		desc += string.Format(Strings.CARD_COSMIC_HORRORS_DESCRIPTION, _triggerCount, _damage[level]);
		return desc;
	}
	
	private IEnumerator AddCurseWithDelay(float delay) {
		yield return new WaitForSeconds(delay);
		
		// Add the curse to the opponent's discard pile
		var curse = AbilityFactory.AbilityWithName("Curse");
		// The target is read when the coroutine resumes after the delay, not when Apply ran.
		curse.Owner = BattleApp.Instance.CurrentTarget;
		BattleApp.Instance.CurrentTarget.Discard.AddCard(curse);
		
		// Each task gets its own freshly generated channel string.
		Timeline.Instance.QueueAction(new AddSingleCardIntoDeckTask(BattleApp.Instance.CurrentCardAnchor.gameObject,
			BattleApp.Instance.CurrentTarget.View.gameObject, curse)
			.SetChannel(Guid.NewGuid().ToString()));
	}

	public class Buff : BaseEffect
	{
		public int DamageAmount;
		private int _count;

		public Buff(int damageAmount, AbilityData ability, BaseEffect parent) {
			DamageAmount = damageAmount;
			Ability = ability;
			ParentEffect = parent;
			Duration = 999;
		}

		public override string CustomDescription() {
			return string.Format(Strings.CARD_COSMIC_HORRORS_DESCRIPTION, _triggerCount, DamageAmount);
		}

		public override void OnCurseDamageInflicted() {
			UpdateTriggerCount();
		}

		public override void OnAttackDamageDealt(int damage, DamageType damageType, Unit attacker, Unit defender) {
			if (damageType == DamageType.Dark) {
				UpdateTriggerCount();
			}
		}

		/// <summary>
		/// The counter goes 1, 2, 3, 4; at 4 it drops back to 0 and the opponent takes DamageAmount
		/// dark damage, so BuffRepresentation cycles from 0/4 to 3/4.
		/// </summary>
		private void UpdateTriggerCount() {
			_count++;
			if (_count == _triggerCount) {
				_count = 0;
				RuntimeManager.PlayOneShot(Sounds.COMBAT_SELF_DAMAGE);
				BattleApp.Instance.GetOpponent(AttachedUnit).TakeDamage(DamageAmount, DamageType.Dark);
			}
		}

		public override void Merge(BaseEffect effect) {
			// Only the damage is summed and this buff's counter is kept: a level 0 buff merged
			// with a level 1 buff deals 8 + 16 = 24 per trigger.
			DamageAmount += (effect as Buff).DamageAmount;
		}

		public override string BuffRepresentation => _count + "/" + _triggerCount;

		public override string EffectName() => Strings.CARD_COSMIC_HORRORS;

		public override string SpriteName => Sprites.CARD_COSMIC_HORROR;
	}
}
