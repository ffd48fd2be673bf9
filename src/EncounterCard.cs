using System;
using UnityEngine;

/// <summary>
/// Base of every card in the encounter deck. Begin deals the card face up from the deck with its
/// two choices; a swipe on it calls SwipeLeft or SwipeRight. Views are not saved with the session.
/// </summary>
[Serializable]
public class EncounterCard : SimpleIconCard
{
    public string EncounterAction;
    public string LeftTitle;
    public string LeftText;
    public string RightTitle;
    public string RightText;

    [NonSerialized]
    public SimpleIconCardView View;

    public virtual void Begin()
    {
        SetupView();
        AfterViewReady();
    }

    /// <summary>
    /// Marks this as the current encounter and shows its card over the encounter deck.
    /// </summary>
    public virtual void SetupView()
    {
        BattleApp.Instance.BeginEncounter(this);

        View = SimpleIconCardView.Create().AddChoiceCapability();
        View.Attach(this);
        if (BattleApp.Instance.CurrentEncounterDeck != null)
        {
            View.MoveAbovePosition(BattleApp.Instance.CurrentEncounterDeck.TopCard);
        }
        else
        {
            View.MoveAbovePosition(BattleApp.Instance.CurrentEncounterAnchor);
        }
        View.Flip();
    }

    public virtual void AfterViewReady()
    {
    }

    public virtual void SwipeLeft()
    {
    }

    public virtual void SwipeRight()
    {
    }

    protected void DismissView()
    {
        if (View != null)
        {
            View.Dismiss();
            View = null;
        }
    }
}
