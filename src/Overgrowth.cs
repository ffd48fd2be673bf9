/*
 * Card effect trading maximum HP for attack. It lowers the current player's max HP by 4, 6 or 8
 * and adds an OvergrowthBuff of 1, 2 or 3 bonus attack damage. Repeat casts merge into one buff
 * whose Stacks count the merges, which RegenerateEffect reads.
 */
using System;

[Serializable]
public class OvergrowthEffect : BaseEffect
{
    private int[] _bonusAttackDamage = new[] { 1, 2, 3};
    private int[] _maxHpReduction = new[] { 4, 6, 8 };

    public override void Apply()
    {
        BattleApp.Instance.CurrentPlayer.Hp.UpdateMax(BattleApp.Instance.CurrentPlayer.Hp.Max - _maxHpReduction[Ability.Level]);
        BattleApp.Instance.CurrentPlayer.ApplyEffect(new OvergrowthBuff(_bonusAttackDamage[Ability.Level], Ability, this));
        // Clamps HP after the max drops; e.g. 30/30 at level 0 becomes max 26 with current lowered
        // to 26.
        if (BattleApp.Instance.CurrentPlayer.Hp.Current > BattleApp.Instance.CurrentPlayer.Hp.Max)
        {
            BattleApp.Instance.CurrentPlayer.Hp.SetToMax();
        }
    }


    public override string DescriptionForLevel(int level)
    {
        return String.Format(Strings.CARD_OVERGROWTH_DESCRIPTION, _bonusAttackDamage[level], _maxHpReduction[level]);
    }
}

public class OvergrowthBuff : BaseEffect
{
    public int Stacks;
    public int BonusDamage;

    public OvergrowthBuff(int bonusDamage, AbilityData ability, BaseEffect parentEffect)
    {
        BonusDamage = bonusDamage;
        Ability = ability;
        ParentEffect = parentEffect;
        Duration = 99;
        // Starts at one, and each merge adds one.
        Stacks = 1;
    }

    public override string BuffRepresentation
    {
        get { return BonusDamage.ToString(); }
    }

    public override string CustomDescription()
    {
        return String.Format(Strings.CARD_OVERGROWTH_BUFF_DESCRIPTION, BonusDamage);
    }

    public override string EffectName()
    {
        return Strings.CARD_OVERGROWTH;
    }

    public override int BonusAttackDamage()
    {
        return BonusDamage;
    }

    public override void Merge(BaseEffect effect)
    {
        // Bonus damage sums, e.g. levels 0 and 2 give 1 + 3 = 4.
        BonusDamage += (effect as OvergrowthBuff).BonusDamage;
        Stacks += 1;
    }
}
