/*
 * The constructor picks a random bundle for the hero's class and builds the encounter text from
 * the bundle's first three cards, so a bundle must hold at least three. Begin opens a
 * CardActionController labelled Buy, a shade behind the cards and one view per card. A card tap is
 * either refused for lack of gold or selects the card, and the controller's action or cancel then
 * settles that selection. _selectedCard is the shared state: while it is set, further card taps
 * and attempts to leave are ignored.
 */
using System;
using System.Collections.Generic;
using FMODUnity;
using UnityEngine;

/// <summary>
/// Shop: the cards of one of the hero's bundles are laid out at the floor's level; tapping one
/// offers to buy it for gold. Tapping the shade behind them leaves the shop.
/// </summary>
[Serializable]
public class ShopEncounter : EncounterCard
{
    const float CARD_SPACING = 320f;

    /// <summary>
    /// The bundle is serialized with the encounter, unlike the non-serialized view and controller
    /// fields below, which Begin rebuilds.
    /// </summary>
    public Bundles.Bundle Bundle;

    [NonSerialized]
    Shade _shade;
    [NonSerialized]
    List<AbilityCard> _cardViews;
    [NonSerialized]
    CardActionController _actionController;
    [NonSerialized]
    AbilityCard _selectedCard;

    public ShopEncounter()
    {
        Bundle = Bundles.RandomBundleForHero(Session.Instance.Hero.HeroClass);
        Title = Strings.ENCOUNTER_SHOP;
        SpritePath = Sprites.ENCOUNTER_SHOP;
        EncounterAction = string.Format(Strings.ENCOUNTER_SHOP_ACTION, Bundle.BundleName, Bundle.Cards[0].Title, Bundle.Cards[1].Title, Bundle.Cards[2].Title);
        ColorSplash = Colors.COLOR_SPLASH_GREEN;
    }

    public override void Begin()
    {
        BattleApp.Instance.BeginEncounter(this);

        _actionController = new CardActionController(Strings.ACTION_BUY);
        _actionController.ActionTaken += _actionController_ActionTaken;
        _actionController.Canceled += _actionController_Canceled;

        _shade = Prefab<Shade>.Create();
        Ui.MoveToModal(_shade.gameObject, 0);
        _shade.FadeIn();
        _shade.Dismissed += Leave;

        _cardViews = new List<AbilityCard>();
        foreach (var bundleCard in Bundle.Cards)
        {
            var card = AbilityFactory.AbilityWithName(bundleCard.Identifier, Session.Instance.Hero);
            // The procedural level is clamped at zero, so a negative result still yields a level 0
            // card.
            card.Level = Math.Max(0, Procedural.ChooseCardLevelForTreasure(card));
            var view = Ui.ShowAbilityView(card);
            Ui.MoveToModal(view.gameObject, -10);
            // Positions are centred on the second card: with a count of 0, 1 and 2 before each
            // add, the cards land at x = -320, 0 and 320.
            view.transform.localPosition = new Vector3((_cardViews.Count - 1) * CARD_SPACING, 0f, -10f);
            view.Clicked += Card_Clicked;
            _cardViews.Add(view);
        }

        Singleton<TooltipManager>.Instance.Show(Strings.LEVEL_UP_SHOP_TITLE, Strings.LEVEL_UP_SHOP_SUBTITLE);
    }

    void Card_Clicked(AbilityCard card, AbilityData data)
    {
        if (_selectedCard != null)
        {
            return;
        }

        // The price is worked out from the card level here and again at purchase, using the same
        // Stats call, so the amount charged matches the label.
        var price = Stats.ShopGoldCostForCardLevel(data.Level);
        if (Singleton<Session>.Instance.Gold < price)
        {
            RuntimeManager.PlayOneShot(Sounds.ERROR);
            Ui.ShowSct(card.gameObject, Colors.REJECT, Strings.NOT_ENOUGH_GOLD);
            return;
        }

        // Example: a price of 50 makes the button read the buy text, a line break, then 50$.
        _actionController.UpdateActionButtonText(Strings.ACTION_BUY + "\n" + price + "$");
        _selectedCard = card;
        _actionController.Select(card, 0, card.gameObject.transform.position, null);
    }

    void _actionController_Canceled()
    {
        _selectedCard = null;
    }

    void _actionController_ActionTaken()
    {
        _actionController.ActionDialog.Dismiss();

        var card = _selectedCard;
        // Cleared before the Leave call below, because Leave returns early while a card is
        // selected.
        _selectedCard = null;
        BattleApp.Instance.UpdateGold(-Stats.ShopGoldCostForCardLevel(card.Data.Level));
        Session.Instance.Hero.Deck.AddCard(card.Data);
        RuntimeManager.PlayOneShot(Sounds.COIN);

        // The bought view leaves the list so Leave will not destroy it; the queued task moves that
        // same object into the deck.
        _cardViews.Remove(card);
        Timeline.Instance.QueueAction(new AddSingleCardIntoDeckTask(card.gameObject, Session.Instance.Hero.View.gameObject, card.Data));

        // Buying every card ends the shop without a tap on the shade.
        if (_cardViews.Count == 0)
        {
            Leave();
        }
    }

    /// <summary>
    /// Ignored while a card is selected, so a tap on the shade during a buy prompt does nothing.
    /// </summary>
    void Leave()
    {
        if (_selectedCard != null)
        {
            return;
        }

        Singleton<TooltipManager>.Instance.Dismiss();
        _cardViews.ForEach(view => GameObject.Destroy(view.gameObject));
        _shade.Dismissed -= Leave;
        GameObject.Destroy(_shade.gameObject);
        BattleApp.Instance.FinishCurrentEncounter();
    }
}
