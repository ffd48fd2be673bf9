/*
 * An unplayable curse card that acts when drawn. OnDrawn adds time, queues a dark attack animation
 * for the damage from GetTotalDamage, then queues a task that calls OnCurseDamageInflicted on
 * every effect of the current target. Each other curse seen by OnCardDrawn since the last
 * BeforeTurn raises the damage.
 */
using System;

[Serializable]
public class CurseEffect : BaseEffect {
	private int _cursesDrawn;
	private readonly int[] _damageAmount = {2, 2, 2};
	private readonly int[] _bonusDamage = {1, 1, 1};
	
	public CurseEffect()
	{
	}

	public override void OnDrawn() {
		BattleApp.Instance.AddTime(1);
		Timeline.Instance.QueueAction(new AnimateMinionAttackTask(Ability.View.gameObject, 
			GetTotalDamage(Ability.Level), Sounds.COMBAT_SPELL_DARK, DamageType.Dark));
		Timeline.Instance.QueueAction(new Task {
			Action = task => {
				BattleApp.Instance.CurrentTarget.EffectsRef.ForEach(obj => obj.OnCurseDamageInflicted());
				task.NotifyCompletion();
			}
		});
		DisableInteraction();
	}

	/// <summary>
	/// Example at level 0 with three other curses drawn this turn: 2 + 3 × 1 = 5.
	/// </summary>
	public int GetTotalDamage(int level) {
		var total = _damageAmount[level];
		total += (_cursesDrawn * _bonusDamage[level]);
		return total;
	}

	public override void BeforeTurn() {
		_cursesDrawn = 0;
	}

	public override void OnCardDrawn(AbilityData data) {
		// ReferenceEquals excludes this curse's own draw from its bonus count.
		if (data.Effect is CurseEffect && !ReferenceEquals(data.Effect, this)) {
			_cursesDrawn++;
		}
	}

	public override string DescriptionForLevel(int level) {
		return string.Format(Strings.CARD_CURSE_DESCRIPTION, _damageAmount[Ability.Level], _bonusDamage[Ability.Level]);
	}

	public override bool IsPlayable => false;

	public static string SingularOrPluralString(int count)
	{
		return count == 1 ? Strings.CURSE_SINGULAR : Strings.CURSE_PLURAL;
	}
}
