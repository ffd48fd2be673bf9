using System;

/// <summary>
/// Dealt on top of the encounter deck when the hero levels up: the level-up dialog, whose button
/// begins the reward choice.
/// </summary>
[Serializable]
public class LevelUpEncounter : EncounterCard
{
    public LevelUpEncounter()
    {
        Title = Strings.LEVEL_UP_TITLE;
        SpritePath = Sprites.XP_BUBBLE;
        ColorSplash = Colors.COLOR_SPLASH_YELLOW;
    }

    public override void Begin()
    {
        Ui.ShowLevelUpdialog(Session.Instance.Hero.Level);
    }
}
