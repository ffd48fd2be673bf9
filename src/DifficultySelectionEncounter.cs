using System;
using System.Linq;

/// <summary>
/// After accepting demon mode: the challenges in force so far, and the offer to take on the next
/// one (swipe right), as far as the class has unlocked; swipe left to keep the difficulty.
/// </summary>
[Serializable]
public class DifficultySelectionEncounter : EncounterCard
{
    [NonSerialized]
    DecisionView _view;

    public DifficultySelectionEncounter()
    {
        Title = Strings.TUTORIAL_DEMON_PARTY_NOSUB;
        SpritePath = Sprites.CARD_RITUAL;
        ColorSplash = Colors.ABILITY_SHADOW;
    }

    int Level
    {
        get { return Session.Instance.DifficultyLevel; }
    }

    public override void Begin()
    {
        BattleApp.Instance.BeginEncounter(this);

        var highest = Math.Min(GameData.Instance.DifficultyAvailableToCurrentClass(), DemonModeDifficultyManager.MULTIPLIERS.Length - 1);
        if (Level >= highest)
        {
            BattleApp.Instance.FinishCurrentEncounter();
            return;
        }

        var challenges = Enumerable.Range(0, Level + 1).Select(level => "- " + Strings.StringById("CHALLENGE_" + level));
        _view = DecisionView.Show(new DecisionView.DecisionProps
        {
            Title = Title,
            Text = string.Join("\n", challenges.ToArray()),
            LeftTooltipText = MultiplierText(Level),
            RightTooltipText = "+ " + Strings.StringById("CHALLENGE_" + (Level + 1)) + " (" + MultiplierText(Level + 1) + ")",
            Card = new SimpleIconCard
            {
                Title = Strings.CHOOSE_ONE,
                ColorSplash = ColorSplash,
                SpritePath = SpritePath
            }
        });
        _view.Dismissed += () => BattleApp.Instance.FinishCurrentEncounter();
    }

    static string MultiplierText(int level)
    {
        return Strings.SCORES_MULTIPLIER + " x" + DemonModeDifficultyManager.MULTIPLIERS[level];
    }

    public override void SwipeLeft()
    {
        _view.Dismiss();
    }

    /// <summary>
    /// The next challenge is taken on, and the offer comes again for the one after it.
    /// </summary>
    public override void SwipeRight()
    {
        Session.Instance.DifficultyLevel = Level + 1;
        Session.Instance.Encounters.InsertCard(0, new DifficultySelectionEncounter());
        _view.Dismiss();
    }
}
