/*
 * Drains the current target's stamina by the level's amount. Dark damage follows only if the
 * target's stamina then reads exactly zero.
 */
using System;

[Serializable] public class DrainLife : BaseEffect {
    private readonly int[] _staminaDrain = { 4, 5, 6 };
    private readonly int[] _damageAmount = { 6, 8, 10 };

    public DrainLife() {}

    public override void Apply()
    {
        Actions.UpdateStamina(BattleApp.Instance.CurrentTarget, -_staminaDrain[Ability.Level]);
        // Example: at level 0 a target with 4 stamina drops to 0 and takes 6 dark damage, while
        // one with 5 left at 1 takes none.
        if (BattleApp.Instance.CurrentTarget.Stamina.Current == 0)
        {
            BattleApp.Instance.ResolveDamage(_damageAmount[Ability.Level], BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Dark);
        }
    }

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_DRAIN_LIFE_DESCRIPTION, _staminaDrain[level], _damageAmount[level]);
    }
}
