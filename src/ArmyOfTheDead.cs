/*
 * Adds skeleton cards to the current target's deck, starting one coroutine per skeleton with
 * growing delays. Each coroutine inserts a card, shuffles the deck, syncs the minion overlay and
 * queues an add-card animation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ArmyOfTheDead : BaseEffect
{
    private int[] _numberOfSkeletons = new int[3] { 2, 3, 4 };

    public ArmyOfTheDead()
    {
    }

    public override void Apply()
    {
        for (int i = 0; i < this._numberOfSkeletons[this.Ability.Level]; i++)
        {
            // Level 2 starts four coroutines, which fire at 0, 0.2, 0.4 and 0.6 seconds.
            CoroutineHandler.Instance.StartCoroutine(AddSkeletonWithDelay(0.2f * i));
        }
    }

    private IEnumerator AddSkeletonWithDelay(float delay)
    {
        yield return new WaitForSeconds(delay);

        AbilityData skeleton = AbilityFactory.AbilityWithName("festiveSkeleton");
        // CurrentTarget is read when the delay ends, not when the card was played. The shuffle
        // right after means the insert position does not last.
        BattleApp.Instance.CurrentTarget.Deck.InsertCard(0, skeleton);
        BattleApp.Instance.CurrentTarget.Deck.Shuffle();
        MinionOverlayView.Instance.Sync();
        // make card list animate to add a card
        Timeline.Instance.QueueAction(new AddSingleCardIntoDeckTask(BattleApp.Instance.CurrentCardAnchor.gameObject, BattleApp.Instance.CurrentTarget.View.gameObject, skeleton).SetChannel(Guid.NewGuid().ToString()));
    }

    public override string DescriptionForLevel(int level)
    {
        // Skeleton damage always uses the level-0 value, whatever this card's level.
        return string.Format(Strings.CARD_ARMY_OF_THE_DEAD_DESCRIPTION, this._numberOfSkeletons[level], FestiveSkeleton.Damage[0]);
    }
}
