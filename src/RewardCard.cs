using System;
using UnityEngine;

/// <summary>
/// One of the rewards offered on a level-up. ShowView puts it on the table; Claim gives it to the
/// hero and calls back once the hero has it.
/// </summary>
[Serializable]
public abstract class RewardCard : SimpleIconCard
{
    public string TooltipText;

    public virtual GameObject ShowView()
    {
        var view = SimpleIconCardView.Create();
        view.Attach(this);
        view.gameObject.name = AbilityCard.PlainText(Title);
        view.Flip();
        return view.gameObject;
    }

    public abstract void Claim(Action onClaimed);
}
