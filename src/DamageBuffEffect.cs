/*
 * A passive effect that reports the fixed attack bonus given to its constructor through
 * BonusAttackDamage.
 */
using System;

[Serializable]
public class DamageBuffEffect : BaseEffect {
	private int _flatDamageIncrease;
	
	public DamageBuffEffect(int increase, BaseEffect parent, AbilityData ability) {
		_flatDamageIncrease = increase;
		ParentEffect = parent;
		Ability = ability;
	}

	public override int BonusAttackDamage() {
		return _flatDamageIncrease;
	}
}
