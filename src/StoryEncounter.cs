/*
 * A story page as an encounter: Begin shows a StoryView in the modal layer, and its Continued
 * event both dismisses the view and finishes the encounter through BattleApp.
 */
using System;
using UnityEngine;

/// <summary>
/// A page of the story, read until the player taps continue.
/// </summary>
[Serializable]
public class StoryEncounter : EncounterCard
{
    public string Story;

    [NonSerialized]
    StoryView _storyView;

    public StoryEncounter(string title, string story)
    {
        Title = title;
        Story = story;
        SpritePath = Sprites.ENCOUNTER_QUEST;
        ColorSplash = Colors.COLOR_SPLASH_YELLOW;
    }

    public override void Begin()
    {
        BattleApp.Instance.BeginEncounter(this);

        // BeginEncounter runs first; the view is then moved into the modal layer and centred at
        // its local origin.
        _storyView = StoryView.Show(Title, Story);
        Ui.MoveToModal(_storyView.gameObject, 0);
        _storyView.gameObject.transform.localPosition = Vector3.zero;
        // Nothing ends the encounter until the continue button raises Continued.
        _storyView.Continued += () =>
        {
            _storyView.Dismiss();
            BattleApp.Instance.FinishCurrentEncounter();
        };
    }
}
