/*
 * Card effect giving the current player 2, 4 or 7 stamina by level and adding 1 battle time.
 */
using System;

[Serializable]
public class QuicknessEffect : BaseEffect
{
    private int[] _staminaGain = new[] { 2, 4, 7 };

    public override void Apply()
    {
        BattleApp.Instance.CurrentPlayer.Stamina.Update(_staminaGain[Ability.Level]);
        BattleApp.Instance.AddTime(1);
    }

    public override string DescriptionForLevel(int level)
    {
        return string.Format(Strings.CARD_QUICKNESS_DESCRIPTION, _staminaGain[level]);
    }
}
