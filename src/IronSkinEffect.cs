/*
 * Gives the ability's owner a damage-reduction buff of Amount plus one per level. Amount has no
 * initializer, so it is 0 unless serialized data sets it.
 */
using System;

[Serializable]
public class IronSkinEffect : BaseEffect
{
	public int Amount;
    private int _bonusPerLevel = 1;

    public override void Apply()
    {
        BaseEffect buff = new DamageReductionBuffEffect(TotalAmount(Ability.Level), this, Ability);
        Ability.Owner.ApplyEffect(buff);
    }

    public override string DescriptionForLevel(int level)
    {
        return string.Format(Strings.CARD_IRONSKIN_DESCRIPTION, TotalAmount(level));
    }

    /// <summary>
    /// With Amount 2 at level 1, the buff gets 2 + 1×1 = 3.
    /// </summary>
    public int TotalAmount(int level)
    {
        return Amount + _bonusPerLevel * level;
    }
}
