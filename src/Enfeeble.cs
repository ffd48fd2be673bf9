/*
 * Deals the level's dark damage to the current target. The callback passed to ResolveDamage
 * receives an amount and drains that much stamina from the current target.
 */
using System;

[Serializable] public class Enfeeble : BaseEffect {
    private readonly int[] _damage = { 3, 5, 7 };

    public Enfeeble() {}

    public override void Apply() {
        BattleApp.Instance.ResolveDamage(_damage[Ability.Level], BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Dark, damageAmount => {
            BattleApp.Instance.CurrentTarget.Stamina.Update(-damageAmount);
        });
    }

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_ENFEEBLE_DESCRIPTION, _damage[level]);
    }
}
