/*
 * Puts an Icy Touch buff on the current player and passes itself as the buff's parent. The
 * description ignores the level.
 */
using System;

[Serializable]
public class IcyTouchEffect : BaseEffect
{
	public override void Apply()
	{
        BattleApp.Instance.CurrentPlayer.ApplyEffect(new IcyTouchBuff(Ability, this));
	}

	public override string DescriptionForLevel(int level)
	{
		return Strings.CARD_ICY_TOUCH_DESCRIPTION;
	}
}
