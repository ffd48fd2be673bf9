using System;

/// <summary>
/// A permanent raise of one of the hero's stats, kept through later level-ups.
/// </summary>
[Serializable]
public class RewardStatBonus : RewardCard
{
    public int Amount;
    public StatType StatType;

    public override void Claim(Action onClaimed)
    {
        var hero = Session.Instance.Hero;
        switch (StatType)
        {
            case StatType.Hp:
                hero.GainLevelUpHealthBonus(Amount, true);
                break;
            case StatType.Stamina:
                hero.Stamina.UpdateMax(hero.Stamina.RawMax + Amount);
                hero.Stamina.SetToMax();
                hero.GainLevelUpStaminaBonus(Amount);
                break;
        }
        onClaimed();
    }
}
