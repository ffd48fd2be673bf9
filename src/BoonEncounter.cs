using System;
using System.Collections.Generic;

/// <summary>
/// A fork in the road between two different boons (shop, temple, blacksmith, rest, treasure or
/// training); swiping left takes the first, right the second, which then begins.
/// </summary>
[Serializable]
public class BoonEncounter : EncounterCard
{
    [NonSerialized]
    List<EncounterCard> _boons;

    public BoonEncounter()
    {
        Title = Strings.CHOOSE_ONE;
        SpritePath = Sprites.ENCOUNTER_FORTUNE;
        ColorSplash = Colors.COLOR_SPLASH_YELLOW;
    }

    public override void Begin()
    {
        _boons = Procedural.GenerateTwoUniqueBoons();
        Procedural.ReplaceBoonsIfNecessary(_boons);

        LeftTitle = _boons[0].Title;
        LeftText = _boons[0].EncounterAction;
        RightTitle = _boons[1].Title;
        RightText = _boons[1].EncounterAction;

        base.Begin();
    }

    public override void SwipeLeft()
    {
        Choose(_boons[0]);
    }

    public override void SwipeRight()
    {
        Choose(_boons[1]);
    }

    /// <summary>
    /// The chosen boon takes over as the current encounter, so this one's input state is left.
    /// </summary>
    void Choose(EncounterCard boon)
    {
        DismissView();
        InputManager.Instance.PopState();
        boon.Begin();
    }
}
