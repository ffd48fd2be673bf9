/*
 * Computes Holy Strike's level-scaled numbers and, when applied, deals physical damage to the
 * current target, then heals the current player. Apply and the description text both use the same
 * two formulas.
 */
using System;

[Serializable]
public class HolyStrikeEffect : BaseEffect
{
	public int BaseDamage = 4;
	public int BaseHealing = 2;
	public int DamagePerLevel = 1;
	public int HealingPerLevel = 2;

	/// <summary>
	/// At level 2, damage is 4 + 1×2 = 6 and healing is 2 + 2×2 = 6.
	/// </summary>
	public int TotalDamage(int level)
	{
		return BaseDamage + DamagePerLevel * level;
	}

	public int TotalHealing(int level)
	{
		return BaseHealing + HealingPerLevel * level;
	}

	public override void Apply()
	{
		BattleApp.Instance.ResolveDamage(TotalDamage(Ability.Level), BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Physical);
		Actions.Heal(BattleApp.Instance.CurrentPlayer, TotalHealing(Ability.Level));
	}

	public override string DescriptionForLevel(int level)
	{
		return string.Format(Strings.CARD_HOLY_STRIKE_DESCRIPTION, TotalDamage(level), TotalHealing(level));
	}
}
