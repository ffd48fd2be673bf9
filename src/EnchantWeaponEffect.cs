/*
 * The card gives the current player an EnchantWeaponBuff with a duration of 2. The buff heals its
 * holder each time attack damage above zero is reported to it. Merged buffs sum both their heal
 * amounts and their durations.
 */
using System;
using FMODUnity;

public class EnchantWeaponBuff : BaseEffect {
	private int _healAmount;

	public EnchantWeaponBuff(int healAmount, AbilityData ability, BaseEffect parentEffect) {
		_healAmount = healAmount;
		Ability = ability;
		ParentEffect = parentEffect;
		Duration = 2;
	}

	public override void OnAttackDamageDealt(int damage, DamageType damageType, Unit attacker, Unit defender) {
		// Any damage type counts, and attacker and defender are not checked; zero damage heals
		// nothing.
		if (damage > 0) {
			RuntimeManager.PlayOneShot(Sounds.COMBAT_HEAL);
			Actions.Heal(AttachedUnit, _healAmount);
		}
	}

	public override string CustomDescription() {
		return string.Format(Strings.CARD_ENCHANT_WEAPON_DESCRIPTION, _healAmount);
	}

	public override string EffectName() => Ability.Title;

	public override void Merge(BaseEffect effect) {
		// Two level 0 uses merged heal 2 per hit and last 4.
		_healAmount += (effect as EnchantWeaponBuff)._healAmount;
		Duration += (effect as EnchantWeaponBuff).Duration;
	}
}



[Serializable]
public class EnchantWeaponEffect : BaseEffect
{
	private readonly int[] _healAmount = { 1, 2, 3 };
	
	public EnchantWeaponEffect()
	{
	}

	public override void Apply() {
		BattleApp.Instance.CurrentPlayer.ApplyEffect(new EnchantWeaponBuff(_healAmount[Ability.Level], Ability, this));
	}

	public override string DescriptionForLevel(int level) {
		return string.Format(Strings.CARD_ENCHANT_WEAPON_DESCRIPTION, _healAmount[level]);
	}
}
