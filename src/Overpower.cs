/*
 * Card effect dealing physical damage of 3, 4 or 5, which rewards having more stamina than the
 * target with extra time and a lower cost.
 */
using System;

[Serializable]
public class Overpower : BaseEffect
{
    private int[] _damage = new[] { 3, 4, 5 };

    public override void Apply()
    {
        BattleApp.Instance.ResolveDamage(_damage[Ability.Level], BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Physical);
        // Compares the player's stamina plus the card's cached cost with the target's stamina;
        // e.g. 3 + 2 = 5 against 4 earns 1 time.
        if (BattleApp.Instance.CurrentPlayer.Stamina.Current + Ability.CachedCost > BattleApp.Instance.CurrentTarget.Stamina.Current)
        {
            BattleApp.Instance.AddTime(1);
        }
    }

    public override int CostReduction()
    {
        // Strictly greater only: equal stamina gives no reduction.
        return BattleApp.Instance.CurrentPlayer.Stamina.Current > BattleApp.Instance.CurrentTarget.Stamina.Current ? 1 : 0;
    }

    public override string DescriptionForLevel(int level)
    {
        return String.Format(Strings.CARD_OVERPOWER_DESCRIPTION, _damage[level]);
    }
}
