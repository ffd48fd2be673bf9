/*
 * A temple visit opens the deck view with a remove action. Tapping a card checks the player's gold
 * against Stats.GoldCostForTemple before selecting it. Confirming pays, counts the temple as used,
 * removes the card from the hero's deck and notifies every modifier. Canceling the deck view ends
 * the encounter, while canceling the action only re-enables scrolling so another card can be
 * picked. Finish unhooks the deck view's events before handing control back to BattleApp.
 */
using System;
using FMODUnity;
using UnityEngine;

/// <summary>
/// Temple: opens the deck view, and one tapped card may be removed from the deck for the temple's
/// price, which rises with each temple used.
/// </summary>
[Serializable]
public class TempleEncounter : EncounterCard
{
    public TempleEncounter()
    {
        Title = Strings.ENCOUNTER_TEMPLE;
        SpritePath = Sprites.ENCOUNTER_TEMPLE;
        EncounterAction = Strings.ENCOUNTER_TEMPLE_ACTION;
        ColorSplash = Colors.COLOR_SPLASH_TEAL;
    }

    /// <summary>
    /// These references exist only for the current visit and are not serialized with the encounter.
    /// </summary>
    [NonSerialized]
    AbilityCard _selectedCard;
    [NonSerialized]
    CardActionController _actionController;
    [NonSerialized]
    ShowDeckView _showDeckView;

    public override void Begin()
    {
        BattleApp.Instance.BeginEncounter(this);

        _actionController = new CardActionController(Strings.ACTION_REMOVE);
        _actionController.ActionTaken += _actionController_ActionTaken;
        _actionController.Canceled += _actionController_Canceled;

        Singleton<BottomBarManager>.Instance.AnimateDismiss();
        _showDeckView = BattleApp.Instance.TransitionToDeckView(Strings.ACTION_DIALOG_TEMPLE_TITLE, Strings.ACTION_DIALOG_TEMPLE_INFO);
        _showDeckView.Canceled += DeckView_Canceled;
        _showDeckView.CardTapped += DeckView_CardTapped;
    }

    void DeckView_CardTapped(AbilityCard card)
    {
        // The price is checked on tap, so a card the player cannot afford is never selected;
        // instead an error sound plays and a message appears at the card's height.
        var cost = Stats.GoldCostForTemple();
        if (Singleton<Session>.Instance.Gold < cost)
        {
            RuntimeManager.PlayOneShot(Sounds.ERROR);
            Ui.ShowSct(new Vector3(0f, card.gameObject.transform.position.y, card.gameObject.transform.position.z), Colors.REJECT, Strings.NOT_ENOUGH_GOLD);
            return;
        }

        // Scrolling stays locked while a card is selected, until the action is canceled.
        _showDeckView.IsScrollEnabled = false;
        // A free temple shows only the action label; a price of 30 puts "30$" on a second line
        // under it.
        _actionController.UpdateActionButtonText(cost > 0 ? Strings.ACTION_REMOVE + "\n" + cost + "$" : Strings.ACTION_REMOVE);
        _selectedCard = card;
        _actionController.Select(card, 0, card.gameObject.transform.position, _showDeckView.gameObject);
    }

    void _actionController_Canceled()
    {
        _showDeckView.IsScrollEnabled = true;
    }

    void _actionController_ActionTaken()
    {
        _actionController.ActionDialog.Dismiss();

        var session = Singleton<Session>.Instance;
        // Gold is taken before TemplesUsed is incremented, so the price charged is computed the
        // same way as the one checked on tap.
        BattleApp.Instance.UpdateGold(-Stats.GoldCostForTemple());
        session.TemplesUsed++;

        var removed = _selectedCard.Data;
        session.Hero.RemoveCard(removed);
        // Max HP is recalculated right after the card leaves the deck, and modifiers then receive
        // the removed card's data.
        session.Hero.RecalculateMaxHp();
        session.Modifiers.ForEach(mod => mod.OnCardRemoved(removed));
        _selectedCard = null;

        // The deck view is dismissed before Finish unhooks its events and ends the encounter.
        BattleApp.Instance.DismissDeckView();
        Finish();
    }

    void DeckView_Canceled()
    {
        Finish();
    }

    void Finish()
    {
        // Unhooking stops this encounter from answering later taps or cancels from the deck view.
        _showDeckView.Canceled -= DeckView_Canceled;
        _showDeckView.CardTapped -= DeckView_CardTapped;
        BattleApp.Instance.FinishCurrentEncounter();
    }
}
