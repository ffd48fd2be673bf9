/*
 * Card effect dealing physical damage equal to the current player's present stamina, then applying
 * 1, 3 or 6 bleed stacks to the target.
 */
using System;

[Serializable]
public class RuptureEffect : BaseEffect
{
    private int[] _bleedStacks = new[] { 1, 3, 6};

    public override void Apply()
    {
        // The damage follows stamina, not level; 7 stamina deals 7.
        BattleApp.Instance.ResolveDamage(BattleApp.Instance.CurrentPlayer.Stamina.Current, BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Physical);
        BattleApp.Instance.CurrentTarget.ApplyEffect(new BleedBuff(_bleedStacks[Ability.Level], this, Ability));
    }

    public override string DescriptionForLevel(int level)
    {
        return String.Format(Strings.CARD_RELENTLESS_DESCRIPTION, _bleedStacks[level]);
    }
}
