/*
 * Advances time by one and adds Harmony cards, 3 to 5 by level, one by one to the owner's discard
 * pile, each with its own animation task.
 */
using System;
using System.Collections;

using UnityEngine;

[Serializable]
public class CalmingWind : BaseEffect
{
    private readonly int[] _harmonyCount = new int[]{ 3, 4, 5 };

    public override void Apply() {
        BattleApp.Instance.AddTime(1);
        for (int i = 0; i < _harmonyCount[Ability.Level]; i++) {
            // Starts one coroutine per card, delayed 0.2 seconds apart, so level 0 adds cards at
            // 0, 0.2 and 0.4 seconds.
            CoroutineHandler.Instance.StartCoroutine(AddHarmonyWithDelay(0.2f * i));
        }
    }

    private IEnumerator AddHarmonyWithDelay(float delay) {
        yield return new WaitForSeconds(delay);

        AbilityData harmony = AbilityFactory.Harmony();
        harmony.Owner = Ability.Owner;
        Ability.Owner.Discard.AddCard(harmony);
        // Each animation task gets a new Guid as its channel, so no two tasks share a channel.
        Timeline.Instance.QueueAction(new AddSingleCardIntoDeckTask(BattleApp.Instance.CurrentCardAnchor.gameObject, (Ability.Owner.View).gameObject, harmony).SetChannel(Guid.NewGuid().ToString()));
    }

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_CALMING_WIND_DESCRIPTION, _harmonyCount[level]);
    }
}
