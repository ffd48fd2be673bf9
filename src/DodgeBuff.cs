/*
 * A dodge buff whose percentage is reported through ChanceToAvoidAttack for a set duration.
 */
using System;

[Serializable]
public class DodgeBuff : BaseEffect
{
	public int DodgePercentage;

	public DodgeBuff(int dodgePercentage, int duration, BaseEffect parentEffect, AbilityData ability) {
		DodgePercentage = dodgePercentage;
		Duration = duration;
		ParentEffect = parentEffect;
		Ability = ability;
	}

	public override string SpriteName => Sprites.CARD_DODGE;

	public override string EffectName() => Strings.CARD_DODGE;

	public override string CustomDescription() => string.Format(Strings.BUFF_DODGE, DodgePercentage);

	public override int ChanceToAvoidAttack() => DodgePercentage;

	public override void Merge(BaseEffect effect) {
		// The stronger chance wins and the durations add: 20% for 1 merged with 50% for 1 gives
		// 50% for 2.
		DodgePercentage = Math.Max(DodgePercentage, (effect as DodgeBuff).DodgePercentage);
		Duration += (effect as DodgeBuff).Duration;
	}
}
