/*
 * Deals 999 fire damage from the current player to the current target when applied.
 */
using System;

[Serializable] public class DeveloperKill : BaseEffect
{
	public DeveloperKill()
	{
	}
	public override void Apply() {
		BattleApp.Instance.ResolveDamage(999, BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Fire);
	}
}
