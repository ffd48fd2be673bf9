/*
 * Card effect adding three Blessing cards to the current player's discard, each healing 3, 4 or 5
 * and giving 2, 3 or 4 stamina by level. Each card is made in its own coroutine, 0.2 seconds
 * apart, and queues its animation on a fresh channel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Rejuvenate : BaseEffect
{
    private int[] _healAmount = new[] { 3, 4, 5 };
    private int[] _staminaAmount = new[] { 2, 3, 4 };

    public override void Apply()
    {
        for(var i = 0; i < 3; i++)
        {
            // The delays are 0, 0.2 and 0.4 seconds.
            CoroutineHandler.Instance.StartCoroutine(AddBlessingWithDelay(0.2f * i));
        }
    }

    private IEnumerator AddBlessingWithDelay(float delay)
    {
        yield return new WaitForSeconds(delay);
        var blessing = AbilityFactory.Blessing();
        // The level is read when the coroutine resumes, not when Apply runs.
        blessing.Owner = Ability.Owner;
        (blessing.Effect as Blessing).HealingAmount = _healAmount[Ability.Level];
        (blessing.Effect as Blessing).StaminaAmount = _staminaAmount[Ability.Level];
        BattleApp.Instance.CurrentPlayer.Discard.AddCard(blessing);
        Timeline.Instance.QueueAction(new AddSingleCardIntoDeckTask(BattleApp.Instance.CurrentCardAnchor.gameObject, BattleApp.Instance.CurrentPlayer.View.gameObject, blessing).SetChannel(Guid.NewGuid().ToString()));
    }

    public override string DescriptionForLevel(int level)
    {
        return String.Format(Strings.CARD_REJUVENATE_DESCRIPTION, _staminaAmount[level], _healAmount[level]);
    }
}
