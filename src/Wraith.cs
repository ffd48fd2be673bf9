using System;

[Serializable]
public class Wraith : BaseEffect {
    public static int[] StaminaDrain = new int[] { 1, 2, 3 };
    public static int[] Damage = new int[] { 2, 4, 6 };

    /// <summary>
    /// The unit drawing the wraith is the current player; the stamina and health it loses go to its
    /// opponent, who summoned the wraith. Then the card destroys itself.
    /// </summary>
    public override void OnDrawn() {
        DisableInteraction();
        Unit drawer = BattleApp.Instance.CurrentPlayer;
        Unit summoner = BattleApp.Instance.CurrentTarget;

        int stamina = Math.Min(StaminaDrain[Ability.Level], drawer.Stamina.Current);
        Actions.UpdateStamina(drawer, -stamina);
        Actions.UpdateStamina(summoner, stamina);

        int hpBefore = drawer.Hp.Current;
        drawer.TakeDamage(Damage[Ability.Level], DamageType.Dark);
        Actions.Heal(summoner, hpBefore - drawer.Hp.Current);

        Timeline.Instance.QueueAction(new DestroyCardWhenDrawnTask());
    }

    /// <summary>
    /// Minion cards are never playable, only drawn.
    /// </summary>
    public override bool IsPlayable => false;

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_WRAITH_DESCRIPTION, StaminaDrain[level], Damage[level]);
    }
}
