/*
 * Lasting debuff that damages its carrier each time the opponent draws a card. It grows whenever
 * the drawn card is a fully charged spell.
 */
using UnityEngine;
using FMODUnity;

public class LightningStormBuff : BaseEffect
{
    public int StacksPerChargedSpell;
    private int _currentStacks;

    public LightningStormBuff(int stacksPerChargedSpell, AbilityData ability, BaseEffect parentEffect)
    {
        StacksPerChargedSpell = stacksPerChargedSpell;
        Ability = ability;
        ParentEffect = parentEffect;
        Duration = 99;
    }

    public override void OnOpponentDrewCard(AbilityData data)
    {
        if (data is Spell && (data as Spell).Charges.IsMax)
        {
            _currentStacks += StacksPerChargedSpell;
        }

        // Damage is dealt on every draw, even at zero stacks. With 2 per spell, two fully charged
        // spells drawn in a row deal 2 and then 4.
        AttachedUnit.TakeDamage(_currentStacks, DamageType.Wind);
    }

    public override string EffectName()
    {
        return Strings.CARD_GATHERING_STORM;
    }

    public override string CustomDescription()
    {
        return Strings.CARD_GATHERING_STORM_DESCRIPTION;
    }

    public override string BuffRepresentation
    {
        get
        {
            return _currentStacks.ToString();
        }
    }

    public override void Merge(BaseEffect effect)
    {
        // Merging raises the growth rate but keeps the stacks already built up.
        StacksPerChargedSpell += (effect as LightningStormBuff).StacksPerChargedSpell;
    }
}
