/*
 * Card effect adding battle time of 2 plus 1 per level.
 */
using System;

[Serializable]
public class PounceEffect : BaseEffect
{
    private int _baseSpeed = 2;
    private int _speedPerLevel = 1;

    public override void Apply()
    {
        BattleApp.Instance.AddTime(TotalSpeed(Ability.Level));
    }

    public override string DescriptionForLevel(int level)
    {
        return string.Format(Strings.CARD_POUNCE_DESCRIPTION, TotalSpeed(level));
    }

    private int TotalSpeed(int level)
    {
        // Level 2 gives 2 + 1 × 2 = 4.
        return _baseSpeed + _speedPerLevel * level;
    }
}
