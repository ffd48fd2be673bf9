/*
 * If the current target's minion count is above zero, heals the caster by the level's amount and
 * removes one of those minions. Otherwise it only adds one unit of time.
 */
using System;

[Serializable]
public class Devour : BaseEffect
{
	private readonly int[] _health = {4, 6, 8};
	
	public Devour()
	{
	}
	
	public override void Apply() {
		if (BattleApp.Instance.CurrentTarget.EnemyMinionCount > 0) {
			Actions.Heal(BattleApp.Instance.CurrentPlayer, _health[Ability.Level]);
			BattleApp.Instance.CurrentTarget.RemoveMinion();
		} else {
			BattleApp.Instance.AddTime(1);
		}
	}

	public override string DescriptionForLevel(int level) {
		return string.Format(Strings.CARD_DEVOUR_DESCRIPTION, _health[level]);
	}
}
