/*
 * Drawing this card heals the current player at once, adds stamina 0.6 seconds later through a
 * delayed action and queues the card's destruction. Both amounts are fixed fields that ignore
 * level.
 */
using System;

[Serializable]
public class Blessing : BaseEffect
{
    public int HealingAmount;
    public int StaminaAmount;

    public override void OnDrawn() {
        DisableInteraction();
        BattleApp.Instance.AddTime(1);
        Actions.Heal(BattleApp.Instance.CurrentPlayer, HealingAmount);
        new DelayedAction(() => { Actions.UpdateStamina(BattleApp.Instance.CurrentPlayer, StaminaAmount); }, 0.6f).Start();
        Timeline.Instance.QueueAction(new DestroyCardWhenDrawnTask());
    }

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_BLESSING_DESCRIPTION, StaminaAmount, HealingAmount);
    }
}
