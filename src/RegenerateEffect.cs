/*
 * Card effect healing the current player by 2, 4 or 6, plus 1, 2 or 3 for each Overgrowth stack
 * they carry.
 */
using System;

[Serializable]
public class RegenerateEffect : BaseEffect
{
    private int[] _baseHeal = new[] { 2, 4, 6 };
    private int[] _healPerStack = new[] { 1, 2, 3 };

    public override void Apply()
    {
        var totalHeal = _baseHeal[Ability.Level];

        var stacks = 0;
        // Any exception in the lookup, including the cast giving null, is swallowed and stacks
        // stays 0.
        try
        {
            stacks = (BattleApp.Instance.CurrentPlayer.EffectWithType(typeof(OvergrowthBuff)) as OvergrowthBuff).Stacks;
        }
        catch (Exception)
        {

        }

        // e.g. level 1 with 3 stacks heals 4 + 3 × 2 = 10.
        Actions.Heal(BattleApp.Instance.CurrentPlayer, _baseHeal[Ability.Level] + stacks * _healPerStack[Ability.Level]);
    }

    public override string DescriptionForLevel(int level)
    {
        return String.Format(Strings.CARD_REGENERATE_EFFECT, _baseHeal[level], _healPerStack[level]);
    }
}
