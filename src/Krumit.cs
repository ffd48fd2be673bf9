/*
 * Supplies only Krumit's fixed description text and applies nothing itself.
 */
using System;
[Serializable]
public class Krumit : BaseEffect
{
	public override string DescriptionForLevel(int level)
	{
		return Strings.CARD_KRUMIT_DESCRIPTION;
	}
}
