using System;

/// <summary>
/// The lich, met after the last floor's boss, at the level of a third floor's boss.
/// </summary>
[Serializable]
public class FinalBossEncounter : BossEncounter
{
    public FinalBossEncounter()
    {
        MonsterLevel = Stats.BossLevelForFloor(2);
        ColorSplash = Colors.COLOR_SPLASH_SHADOW;
    }
}
