/*
 * A modifier that, at battle start, queues a timeline task. The task gives both the current player
 * and the current monster a BeserkBuff built from a Berserk ability, then signals completion.
 */
using System;
using UnityEngine;

public class RoadRage : BaseModifier {
    public RoadRage() {}

    public override void OnBattleStart() {
        Timeline.Instance.QueueAction(new Task {
            Action = (t) => {
                AbilityData mockData = AbilityFactory.Berserk();

                // Both buffs share one AbilityData instance and its Effect object.
                BattleApp.Instance.CurrentPlayer.ApplyEffect(
                    new BeserkBuff(2, mockData.Effect, mockData)
                );
                BattleApp.Instance.CurrentMonster.ApplyEffect(
                    new BeserkBuff(2, mockData.Effect, mockData)
                );
                t.NotifyCompletion();
            }
        });
    }
}
