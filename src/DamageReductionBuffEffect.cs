/*
 * A buff with a duration of 1 that reports Amount through BonusDamageReduction. Merging adds the
 * amounts and refreshes the view, and the effect name shows the current duration.
 */
using System;

[Serializable]
public class DamageReductionBuffEffect : BaseEffect {
	public int Amount;
	
	public DamageReductionBuffEffect(int amount, BaseEffect parentEffect, AbilityData ability) {
		Amount = amount;
		ParentEffect = parentEffect;
		Ability = ability;
		Duration = 1;
	}

	public override int BonusDamageReduction() {
		return Amount;
	}
	
	public override string SpriteName => Sprites.CARD_IRON_SKIN;

	public override string EffectName() => string.Format(Strings.DAMAGE_REDUCTION, Duration);

	public override void Merge(BaseEffect effect) {
		// Only the amount grows: 3 merged with 2 gives 5, and Duration keeps this buff's value.
		Amount += (effect as DamageReductionBuffEffect).Amount;
		SyncView();
	}

	/// <summary>
	/// Appending string.Empty turns the integer into its text.
	/// </summary>
	public override string BuffRepresentation => Amount + string.Empty;
}
