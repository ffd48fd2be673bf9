/*
 * Claiming adds the ability to the hero's deck, plays a sound and queues the animation of the card
 * going into the deck.
 */
using System;
using FMODUnity;
using UnityEngine;

/// <summary>
/// A new card for the hero's deck.
/// </summary>
[Serializable]
public class RewardAbilityCard : RewardCard
{
    public AbilityData Ability;

    public RewardAbilityCard(AbilityData ability)
    {
        Ability = ability;
        Title = ability.TitleWithCardLevel;
        TooltipText = ability.Description;
        SpritePath = ability.Sprite;
        ColorSplash = ability.SplashColor;
    }

    public override GameObject ShowView()
    {
        return Ui.ShowAbilityView(Ability).gameObject;
    }

    public override void Claim(Action onClaimed)
    {
        var hero = Session.Instance.Hero;
        // The owner is set to the hero before the card joins the deck.
        Ability.Owner = hero;
        hero.Deck.AddCard(Ability);
        RuntimeManager.PlayOneShot(Sounds.LEVEL_UP_CHOOSE_CARD);
        Timeline.Instance.QueueAction(new AddSingleCardIntoDeckTask(BattleApp.Instance.CurrentEncounterAnchor, hero.View.gameObject, Ability));
        // The callback runs as soon as the animation is queued, not after it has played.
        onClaimed();
    }
}
