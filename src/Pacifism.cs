/*
 * Card effect that makes a ChillOut card, gives it to the target, places it in the target's
 * discard and queues its animation; the card's level only sets the cost reduction.
 */
using System;

[Serializable]
public class Pacifism : BaseEffect
{
    private int[] _costReduction = new[] { 0, 2, 5 };

    public override void Apply()
    {
        var chillOut = AbilityFactory.AbilityWithName("ChillOut");
        chillOut.Owner = BattleApp.Instance.CurrentTarget;
        BattleApp.Instance.CurrentTarget.Discard.AddCard(chillOut);
        // A new GUID gives each queued animation its own channel name.
        Timeline.Instance.QueueAction(
            new AddSingleCardIntoDeckTask(
                BattleApp.Instance.CurrentCardAnchor.gameObject,
                BattleApp.Instance.CurrentTarget.View.gameObject,
                chillOut
            ).SetChannel(Guid.NewGuid().ToString())
        );
    }

    public override int CostReduction()
    {
        // The cost is cut by 0, 2 or 5 by level.
        return _costReduction[Ability.Level];
    }

    public override string DescriptionForLevel(int level)
    {
        return Strings.CARD_PACIFISM_DESCRIPTION;
    }
}
