/*
 * Deals Fire damage of 2, 4 or 6 by level to the current target and advances time by one. The
 * static damage table is shared by all instances.
 */
using System;

[Serializable]
public class CharEffect : BaseEffect
{
    public override void Apply() {
        BattleApp.Instance.ResolveDamage(_damage[Ability.Level], BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Fire, null);
        BattleApp.Instance.AddTime(1);
    }

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_CHAR_DESCRIPTION, _damage[level]);
    }

    static int[] _damage = new int[]{ 2, 4, 6 };
}
