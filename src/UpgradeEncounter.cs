/*
 * Runs the blacksmith encounter: after the encounter card is dealt and flipped, the player's deck
 * is shown with price stickers on upgradable cards. Tapping a card checks that it can be upgraded,
 * is below the maximum level and is affordable, then opens an upgrade dialog through
 * CardActionController. Confirming charges the gold, raises the hero's matching card one level and
 * recalculates cost, max HP and modifiers. Cancelling the deck view removes the stickers, restores
 * the bottom bar and finishes the encounter.
 */
using CielaSpike;
using FMODUnity;
using System.Linq;
using UnityEngine;

[System.Serializable]
public class UpgradeEncounter : EncounterCard
{
    public UpgradeEncounter()
    {
        Title = Strings.ENCOUNTER_BLACKSMITH;
        SpritePath = Sprites.ENCOUNTER_BLACKSMITH;
        EncounterAction = Strings.ENCOUNTER_BLACKSMITH_ACTION;
        ColorSplash = Colors.COLOR_SPLASH_SHADOW;
    }
    
    [System.NonSerialized]
    AbilityCard _selectedCard;
    [System.NonSerialized]
    CardActionController _actionController;
    
    [System.NonSerialized]
    ShowDeckView _showDeckView;
    [System.NonSerialized]
    UpgradeMessage _upgradeMessage;

    /// <summary>
    /// The bottom bar stays disabled until Finish re-enables it, and each Begin wires its events to
    /// a newly made controller.
    /// </summary>
    public override void Begin()
    {
        _actionController = new CardActionController(Strings.ACTION_UPGRADE);

        // prevent bottom bar from going off when dealing
        Singleton<BottomBarManager>.Instance.Disable(true);

        BattleApp.Instance.BeginEncounter(this);

        View = SimpleIconCardView.Create().AddChoiceCapability();
        View.Attach(this);
        View.MoveAbovePosition(BattleApp.Instance.CurrentEncounterDeck.TopCard);

        View.Flip();

        BattleApp.Instance.StartCoroutine(StartBegin());

        _actionController.ActionTaken += _actionController_ActionTaken;
        _actionController.Canceled += _actionController_Canceled;
    }

    void _actionController_Canceled()
    {
        _upgradeMessage.Fade(false);
        _showDeckView.IsScrollEnabled = true;
    }

    /// <summary>
    /// Charges the cost for the level the card had when tapped, before raising it; for example, a
    /// card at level 2 costs GoldCostForCardLevel(2) and ends at level 3. The level change goes to
    /// the hero's own card found by Id, then its cost, the hero's max HP and every session modifier
    /// are updated.
    /// </summary>
    void _actionController_ActionTaken()
    {
        _actionController.ActionDialog.Dismiss();
        _showDeckView.IsScrollEnabled = true;

        BattleApp.Instance.UpdateGold(-1 * Stats.GoldCostForCardLevel(_selectedCard.Data.Level));

        var matchingCard = Session.Instance.Hero.FindCardById(_selectedCard.Data.Id);
        matchingCard.Level++;
        matchingCard.RecalcCost();

        Singleton<Session>.Instance.Hero.RecalculateMaxHp();

        Singleton<Session>.Instance.Modifiers.ToList().ForEach(mod => mod.OnCardUpgraded(matchingCard));


        RuntimeManager.PlayOneShot(Sounds.ANVIL);

        _selectedCard = null;
    }

    /// <summary>
    /// Waits one second, then opens the deck view; removing the handlers before adding them keeps
    /// each attached once. Only cards with CanBeUpgraded get a price sticker, offset by (55, -54)
    /// at 1.5 scale.
    /// </summary>
    private System.Collections.IEnumerator StartBegin()
    {
        yield return new WaitForSeconds(1f);

        Singleton<BottomBarManager>.Instance.AnimateDismiss();
        
        _showDeckView = BattleApp.Instance.TransitionToDeckView(Strings.ACTION_DIALOG_BLACKSMITH_TITLE, Strings.ACTION_DIALOG_BLACKSMITH_INFO_NOSUB);

        _showDeckView.Canceled -= DeckView_Canceled;
        _showDeckView.CardTapped -= DeckView_CardTapped;

        _showDeckView.Canceled += DeckView_Canceled;
        _showDeckView.CardTapped += DeckView_CardTapped;

        _showDeckView.ApplyToEachCard((card) =>
            {
                if (card.Data.CanBeUpgraded)
                {
                    var price = PriceSticker.Create(card.Data, card.gameObject.transform.position);
                    price.gameObject.transform.SetParent(card.gameObject.transform);

                    price.gameObject.transform.localPosition = Vector3.zero;
                    price.gameObject.transform.localPosition += new Vector3(55, -54, 0);
                    price.gameObject.transform.localScale = new Vector3(1.5f, 1.5f, 1);
                    
                }
            }
        );
    }

    /// <summary>
    /// Checks run in order: not upgradable, already at MAX_CARD_LEVEL, then too little gold, and
    /// each failure plays an error sound, shows floating text and returns. On success, scrolling
    /// stays locked until the dialog's action or cancel handler re-enables it.
    /// </summary>
    void DeckView_CardTapped(AbilityCard card)
    {
        if (!card.Data.CanBeUpgraded)
        {
            RuntimeManager.PlayOneShot(Sounds.ERROR);
            Ui.ShowSct(card.gameObject, Colors.REJECT, Strings.CANT_UPGRADE);
            return;
        }

        if (card.Data.Level == Stats.MAX_CARD_LEVEL)
        {
            RuntimeManager.PlayOneShot(Sounds.ERROR);

            Ui.ShowSct(new Vector3(0f, card.gameObject.transform.position.y, card.gameObject.transform.position.z), 
                Colors.REJECT, 
                Strings.CARD_LEVEL_MAXED);
            return;
        }

        bool playerHasEnoughGold = Singleton<Session>.Instance.Gold >= Stats.GoldCostForCardLevel(card.Data.Level);

        if (!playerHasEnoughGold)
        {
            RuntimeManager.PlayOneShot(Sounds.ERROR);
            Ui.ShowSct(new Vector3(0f, card.gameObject.transform.position.y, card.gameObject.transform.position.z), Colors.REJECT, Strings.NOT_ENOUGH_GOLD);
            return;
        }

        _showDeckView.IsScrollEnabled = false;
        
        // Puts the cost on a second line, so a cost of 40 shows the upgrade text, a newline, then
        // 40$.
        _actionController.UpdateActionButtonText(Strings.ACTION_UPGRADE + "\n" + Stats.GoldCostForCardLevel(card.Data.Level) +"$");
        _selectedCard = card;
        _actionController.Select(card, 0, card.gameObject.transform.position, _showDeckView.gameObject);

        // Parented to the action dialog so it moves with it; the cancel handler fades it out.
        _upgradeMessage = UpgradeMessage.DisplayWithAbility(card.Data);
        _upgradeMessage.gameObject.transform.SetParent(_actionController.ActionDialog.gameObject.transform);
        _upgradeMessage.gameObject.transform.localPosition = Vector3.zero;
        _upgradeMessage.gameObject.transform.localPosition += new Vector3(60, -350, 0);
        _upgradeMessage.Fade(true);

    }

    void DeckView_Canceled()
    {
        Finish();
    }

    /// <summary>
    /// Removes every price sticker found by name, unsubscribes from the deck view and dismisses the
    /// encounter view before telling BattleApp the encounter is finished.
    /// </summary>
    void Finish()
    {
        Singleton<BottomBarManager>.Instance.Disable(false);
        
        _showDeckView.ApplyToEachCard((card) =>
        {
            if (card.gameObject.transform.Find(PriceSticker.GAMEOBJECT_NAME))
            {
                GameObject.Destroy(card.gameObject.transform.Find(PriceSticker.GAMEOBJECT_NAME).gameObject);
            }
           
        });

        _showDeckView.Canceled -= DeckView_Canceled;
        _showDeckView.CardTapped -= DeckView_CardTapped;

        View.Dismiss();
        BattleApp.Instance.FinishCurrentEncounter();
    }
}
