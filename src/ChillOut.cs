/*
 * A card that cannot be played. When drawn, it queues its own destruction and calls AddTime with a
 * large negative amount.
 */
using System;

[Serializable]
public class ChillOut : BaseEffect
{
    public override void OnDrawn() {
        DisableInteraction();
        Timeline.Instance.QueueAction(new DestroyCardWhenDrawnTask());
        BattleApp.Instance.AddTime(-9999);
    }

    public override string DescriptionForLevel(int level) {
        return Strings.CARD_CHILLOUT_DESCRIPTION;
    }

    public override bool IsPlayable {
        get {
            return false;
        }
    }
}
