/*
 * Card effect that moves one of the current player's minion cards into the target's deck, so the
 * player loses that card. Without an eligible minion it adds 1 time instead.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

[Serializable]
public class PuppetMaster : BaseEffect
{
    public override void Apply()
    {
        var possibleMinions = new List<AbilityData>();
        foreach (var card in BattleApp.Instance.CurrentPlayer.AllCards)
        {
            Debug.Log("Checking if " + card.Title +" is minion");
            // Only minions whose level is at most this card's level qualify.
            if (card.IsMinion && card.Level <= Ability.Level)
            {
                possibleMinions.Add(card);
            }
        }

        if (possibleMinions.Count == 0)
        {
            BattleApp.Instance.AddTime(1);
            return;
        }
        // Takes the first match in AllCards order, not a random one.
        var minion = possibleMinions[0];
        BattleApp.Instance.CurrentPlayer.RemoveCard(minion);
        BattleApp.Instance.CurrentTarget.Deck.InsertCard(0, minion);
        // Inserting at the top and then shuffling leaves the minion's final place random.
        BattleApp.Instance.CurrentTarget.Deck.Shuffle();
        Timeline.Instance.QueueAction(new AddSingleCardIntoDeckTask(BattleApp.Instance.CurrentPlayer.View.gameObject, BattleApp.Instance.CurrentTarget.View.gameObject, minion));
    }

    public override string DescriptionForLevel(int level)
    {
        return String.Format(Strings.CARD_PUPPETMASTER_DESCRIPTION, level + 1);
    }
}
