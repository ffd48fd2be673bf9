/*
 * Deals fire damage to the current target and then lowers its stamina, both scaled by level
 * through three-entry tables.
 */
using System;
[Serializable]
public class InfernoEffect : BaseEffect
{
	private int[] _damage = new[] { 6, 9, 13 };
	private int[] _staminaReduction = new[] { 1, 2, 3 };
	public override void Apply()
	{
		BattleApp.Instance.ResolveDamage(_damage[Ability.Level], BattleApp.Instance.CurrentPlayer,
			BattleApp.Instance.CurrentTarget, DamageType.Fire);
		// At level 1, after 9 fire damage, -2 is passed to the target's stamina update.
		BattleApp.Instance.CurrentTarget.Stamina.Update(-_staminaReduction[Ability.Level]);
	}

	public override string DescriptionForLevel(int level)
	{
		return string.Format(Strings.CARD_INFERNO_DESCRIPTION, _damage[level], _staminaReduction[level]);
	}
}
