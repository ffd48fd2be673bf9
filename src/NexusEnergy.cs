/*
 * Card effect dealing dark damage of 6, 10 or 16 by level from the current player to the target,
 * then taking 1 off the battle time through AddTime(-1).
 */
using System;

[Serializable]
public class NexusEnergy : BaseEffect
{
    private int[] _damage = new[] { 6, 10, 16 };

    public override void Apply()
    {
        BattleApp.Instance.ResolveDamage(_damage[Ability.Level], BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Dark);
        BattleApp.Instance.AddTime(-1);
    }

    public override string DescriptionForLevel(int level)
    {
        return string.Format(Strings.CARD_NEXUS_ENERGY_DESCRIPTION, _damage[level]);
    }
}
