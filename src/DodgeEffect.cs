/*
 * Gives the owner a DodgeBuff with a duration of 1 at the level's chance: 20, 30 or 50 percent.
 */
using System;

[Serializable]
public class DodgeEffect : BaseEffect
{
	private readonly int[] _dodge = {20, 30, 50};

	public DodgeEffect() {}

	public override void Apply() {
		DodgeBuff buff = new DodgeBuff(_dodge[Ability.Level], 1, this, Ability);
		Ability.Owner.ApplyEffect(buff);
	}

	public override string DescriptionForLevel(int level) {
		return string.Format(Strings.CARD_DODGE_DESCRIPTION, _dodge[level]);
	}
}
