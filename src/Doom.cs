/*
 * Adds a token to the DoomTracker and adds one unit of time; the description is the same at every
 * level.
 */
using System;

[Serializable]
public class Doom : BaseEffect
{
	public Doom()
	{
	}
	public override void Apply()
	{
		DoomTracker.Instance.AddToken();
		BattleApp.Instance.AddTime(1);
	}

	public override string DescriptionForLevel(int level) {
		return Strings.CARD_DOOM_DESCRIPTION;
	}
}
