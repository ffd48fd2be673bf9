/*
 * A generic card that deals physical damage growing linearly with level. Apply and the description
 * both use CalculateDamage, so the shown number matches the hit.
 */
using System;

[Serializable]
public class DamageEffect : BaseEffect
{
    public int Amount;
    public int DamagePerLevel;

    public DamageEffect() 
    {
    }
    
    public override void Apply()
    {
        BattleApp.Instance.ResolveDamage(CalculateDamage(),
            BattleApp.Instance.CurrentPlayer,
            BattleApp.Instance.CurrentTarget,
            DamageType.Physical, 
            null);
    }

    public override string CustomDescription()
    {
        return string.Format(Strings.CARD_GENERIC_DAMAGE, CalculateDamage());
    }

    private int CalculateDamage()
    {
        // Example: Amount 5 and DamagePerLevel 3 at level 2 give 2 × 3 + 5 = 11.
        return Ability.Level * DamagePerLevel + Amount;
    }
}
