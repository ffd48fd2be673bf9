/*
 * Deals physical damage of 6 plus 3 per level, then calls AddTime with -99.
 */
using System;

[Serializable]
public class MightySwing : BaseEffect
{
    private int _baseDamage = 6;
    private int _bonusDamagePerLevel = 3;
	
	public override void Apply()
	{
        BattleApp.Instance.ResolveDamage(TotalDamage(Ability.Level), BattleApp.Instance.CurrentPlayer,
            BattleApp.Instance.CurrentTarget, DamageType.Physical);
        BattleApp.Instance.AddTime(-99);
	}

	public override string DescriptionForLevel(int level)
	{
		return string.Format(Strings.CARD_MIGHTY_SWING_DESCRIPTION, TotalDamage(level));
	}

    /// <summary>
    /// At level 2, damage is 6 + 3×2 = 12.
    /// </summary>
    private int TotalDamage(int level)
    {
        return _baseDamage + _bonusDamagePerLevel * level;
    }
}
