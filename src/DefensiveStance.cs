/*
 * Applies four things at once: it drains the target's stamina, heals the caster, gives the caster
 * a BlockBuff for armor and adds one unit of time. All amounts come from the level tables.
 */
using System;

[Serializable]
public class DefensiveStance : BaseEffect
{
	private readonly int[] _reduceStaminaAmount = {2, 4, 6};
	private readonly int[] _healAmount = {3, 7, 12};
	private readonly int[] _armorAmount = {3, 5, 7};

	public DefensiveStance()
	{
	}

	public override void Apply() {
		BattleApp.Instance.CurrentTarget.Stamina.Update(-_reduceStaminaAmount[Ability.Level]);
		Actions.Heal(BattleApp.Instance.CurrentPlayer, _healAmount[Ability.Level]);
		BattleApp.Instance.CurrentPlayer.ApplyEffect(new BlockBuff(_armorAmount[Ability.Level], this, Ability));
		BattleApp.Instance.AddTime(1);	
	}

	public override string DescriptionForLevel(int level) {
		// The arguments go in stamina, armor, heal order, unlike the field order, so the format
		// string's placeholders must follow this order.
		return string.Format(Strings.CARD_DEFENSIVE_STANCE_DESCRIPTION, _reduceStaminaAmount[level], _armorAmount[level],
			_healAmount[level]);
	}
}
