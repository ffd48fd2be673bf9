/*
 * Deals the level's damage using the ability's own damage type, then removes one equipped item
 * from the current target if it has any.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class Disintegrate : BaseEffect
{
	private readonly int[] _damage = {4, 7, 10};
	
	public Disintegrate()
	{
	}
	
	public override void Apply() {
		BattleApp.Instance.ResolveDamage(_damage[Ability.Level], BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, Ability.DamageType);

		List<BaseEffect> equippedItems = BattleApp.Instance.CurrentTarget.EquippedItems;
		if (equippedItems.Count > 0) {
			// Only the first item in the list is removed, whatever its kind.
			BattleApp.Instance.CurrentTarget.RemoveEffect(equippedItems[0]);
		}
	}

	public override string DescriptionForLevel(int level) {
		return string.Format(Strings.CARD_DISINTEGRATE_DESCRIPTION, _damage[level]);
	}
}
