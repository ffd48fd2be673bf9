using System;

/// <summary>
/// A decision event: the named one, or else one still in the run's pool of side quests. Swiping
/// left or right takes that side's action; the encounter ends when the view is dismissed.
/// </summary>
[Serializable]
public class DecisionEncounter : EncounterCard
{
    public string Id;

    [NonSerialized]
    DecisionData _data;
    [NonSerialized]
    DecisionView _view;

    public DecisionEncounter()
    {
        Title = Strings.CHOOSE_ONE;
        SpritePath = Sprites.ENCOUNTER_QUEST;
        ColorSplash = Colors.COLOR_SPLASH_BROWN;
    }

    public DecisionEncounter(string id) : this()
    {
        Id = id;
    }

    public override void Begin()
    {
        BattleApp.Instance.BeginEncounter(this);

        if (Id == null)
        {
            Id = DecisionLookup.ValidQuests()[0].Id;
            Session.Instance.PotentialSideQuests.Remove(Id);
        }

        // Looked up afresh, as events read the hero's deck when they are made.
        _data = DecisionLookup.LookupByName(Id);
        if (_data.BeginAction != null)
        {
            _data.BeginAction(_data);
        }

        _view = DecisionView.Show(_data.Props);
        _view.Dismissed += () => BattleApp.Instance.FinishCurrentEncounter();

        if (_data.LaunchAction != null)
        {
            _data.LaunchAction(_view);
        }
    }

    public override void SwipeLeft()
    {
        Choose(_data.LeftAction);
    }

    public override void SwipeRight()
    {
        Choose(_data.RightAction);
    }

    void Choose(Action<DecisionView> action)
    {
        if (action != null)
        {
            action(_view);
        }
        else
        {
            _view.Dismiss();
        }
    }
}
