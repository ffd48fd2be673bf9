/*
 * Gives the caster a Buff that adds curses to the current target's discard pile each time
 * BeforeTurn runs on it. For each curse it starts a delayed coroutine that creates the card, plays
 * a dark sound and queues an animation from the player's view to the target's view. Merged buffs
 * sum their curse counts. The card's text adds the remove notice after the curse text.
 */
using System.Collections;
using System;
using FMODUnity;
using UnityEngine;

[Serializable]
public class DarkPresence : BaseEffect {
	private readonly int[] _numCurses = {1, 2, 3};
	
	public DarkPresence()
	{
	}
	
	public override void Apply() {
		BattleApp.Instance.CurrentPlayer.ApplyEffect(new Buff(_numCurses[Ability.Level], Ability, this));
	}

	public override string DescriptionForLevel(int level) {
		var desc = string.Format(Strings.CARD_DARK_PRESENCE_DESCRIPTION, _numCurses[level],
			CurseEffect.SingularOrPluralString(_numCurses[level]));
		desc += Strings.CARD_REMOVE;
		return desc;
	}

	public class Buff : BaseEffect {
		public int NumCursesToAdd;

		public Buff(int numCurses, AbilityData ability, BaseEffect parent) {
			NumCursesToAdd = numCurses;
			Ability = ability;
			ParentEffect = parent;
			Duration = 999;
		}

		public override void BeforeTurn() {
			for (var i = 0; i < NumCursesToAdd; i++) {
				// Three curses use delays of 0, 0.2 and 0.4 seconds, so they arrive one after
				// another.
				CoroutineHandler.Instance.StartCoroutine(AddCurseWithDelay(0.2f * i));
			}
		}
		
		public override string CustomDescription() {
			return string.Format(Strings.CARD_DARK_PRESENCE_DESCRIPTION, NumCursesToAdd, 
				CurseEffect.SingularOrPluralString(NumCursesToAdd));
		}

		public override string EffectName() => Strings.CARD_DARK_PRESENCE;

		public override string SpriteName => Sprites.CARD_DARK_PRESENCE;

		public override string BuffRepresentation => NumCursesToAdd.ToString();

		private IEnumerator AddCurseWithDelay(float delay) {
			// Add curse to discard pile
			yield return new WaitForSeconds(delay);
			var curse = AbilityFactory.AbilityWithName("Curse");
			// CurrentTarget and CurrentPlayer are read after the wait, so they reflect the battle
			// state when each coroutine resumes.
			curse.Owner = BattleApp.Instance.CurrentTarget;
			BattleApp.Instance.CurrentTarget.Discard.AddCard(curse);
			RuntimeManager.PlayOneShot(Sounds.COMBAT_SPELL_DARK);
			Timeline.Instance.QueueAction(new AddSingleCardIntoDeckTask(BattleApp.Instance.CurrentPlayer.View.gameObject, 
					BattleApp.Instance.CurrentTarget.View.gameObject, curse)
					.SetChannel(Guid.NewGuid().ToString()));
		}

		public override void Merge(BaseEffect effect) {
			// A level 0 buff merged with a level 2 buff adds 1 + 3 = 4 curses per trigger.
			NumCursesToAdd += (effect as Buff).NumCursesToAdd;
		}
	}
}
