using System;

/// <summary>
/// One decision event as DecisionLookup describes it: what the view shows, and what happens when
/// the event begins, when its view is up, and for each side chosen.
/// </summary>
public class DecisionData
{
    public string Id;
    public int MinLevel;
    public bool ShouldExclude;
    public DecisionView.DecisionProps Props;
    public Action<DecisionData> BeginAction;
    public Action<DecisionView> LaunchAction;
    public Action<DecisionView> LeftAction;
    public Action<DecisionView> RightAction;
}
