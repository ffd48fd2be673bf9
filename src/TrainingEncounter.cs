/*
 * An encounter that awards experience scaled by the floor. Beginning it opens the encounter, shows
 * and grants the XP, then finishes it at once.
 */
using System;

/// <summary>
/// Training: the hero earns XP, more on later floors.
/// </summary>
[Serializable]
public class TrainingEncounter : EncounterCard
{
    public TrainingEncounter()
    {
        Title = Strings.ENCOUNTER_TRAIN_TITLE;
        SpritePath = Sprites.ENCOUNTER_TRAIN;
        // The action text is formatted once, in the constructor, so it shows the XP for the floor
        // current at that moment.
        EncounterAction = string.Format(Strings.ENCOUNTER_TRAIN_ACTION, Xp);
        ColorSplash = Colors.COLOR_SPLASH_TEAL;
    }

    int Xp
    {
        // Floor 0 gives 3 and floor 2 gives (2 + 1) * 3 = 9; the floor is read on every access, so
        // Begin uses the floor at the time it runs.
        get { return (Session.Instance.CurrentFloor + 1) * 3; }
    }

    public override void Begin()
    {
        BattleApp.Instance.BeginEncounter(this);

        Session.Instance.Hero.View.ShowXpBubble(Xp);
        BattleApp.Instance.UpdateXp(Xp);

        BattleApp.Instance.FinishCurrentEncounter();
    }
}
