/*
 * Advances time by one and adds Curse cards, 2 to 4 by level, to the current target's discard
 * pile. Coroutines space them 0.2 seconds apart, each with its own animation task.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

[Serializable]
public class Corruption : BaseEffect
{
    int[] _numCurses = new int[]{ 2, 3, 4 };

    public override void Apply() {
        BattleApp.Instance.AddTime(1);
        for (int i = 0; i < _numCurses[Ability.Level]; i++) {
            CoroutineHandler.Instance.StartCoroutine(AddCurseWithDelay(0.2f * i));
        }
    }

    private IEnumerator AddCurseWithDelay(float delay) {
        yield return new WaitForSeconds(delay);

        AbilityData curse = AbilityFactory.AbilityWithName("Curse");
        // The target is read after the delay, so the curse goes to whoever is the current target
        // when the coroutine resumes.
        curse.Owner = BattleApp.Instance.CurrentTarget;
        BattleApp.Instance.CurrentTarget.Discard.AddCard(curse);
        Timeline.Instance.QueueAction(new AddSingleCardIntoDeckTask(BattleApp.Instance.CurrentCardAnchor.gameObject, (BattleApp.Instance.CurrentTarget.View).gameObject, curse).SetChannel(Guid.NewGuid().ToString()));
    }

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_CORRUPTION_DESCRIPTION, _numCurses[level]);
    }
}
