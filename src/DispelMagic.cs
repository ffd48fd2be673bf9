/*
 * Looks for the first effect on the current target that counts as a buff and is not equipment.
 * With none found it only adds one unit of time. Otherwise it removes that effect, deals light
 * damage scaled by level and plays a hex sound.
 */
using System;
using FMODUnity;
using UnityEngine;

[Serializable]
public class DispelMagic : BaseEffect
{
	private readonly int[] _damage = {4, 6, 8};

	public DispelMagic()
	{
	}
	public override void Apply() {
		BaseEffect effectToRemove = null;
		foreach (BaseEffect effect in BattleApp.Instance.CurrentTarget.EffectsRef) {
			if (effect.IsBuff && !effect.IsEquipment) {
				effectToRemove = effect;
				break;
			}
		}

		if (effectToRemove == null) {
			BattleApp.Instance.AddTime(1);
		}
		else {
			// The removal happens after the loop, outside the enumeration of EffectsRef.
			BattleApp.Instance.CurrentTarget.RemoveEffect(effectToRemove);
			BattleApp.Instance.ResolveDamage(_damage[Ability.Level], BattleApp.Instance.CurrentPlayer, 
				BattleApp.Instance.CurrentTarget, DamageType.Light);
			RuntimeManager.PlayOneShot(Sounds.COMBAT_SPELL_HEX);
		}
	}

	public override string DescriptionForLevel(int level) {
		return string.Format(Strings.CARD_DISPEL_DESCRIPTION, _damage[level]);
	}
}
