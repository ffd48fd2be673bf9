/*
 * One-turn buff that cancels incoming damage and plays the immune sound each time damage is
 * processed. It shows no counter and uses the dispel sprite.
 */
using UnityEngine;
using FMODUnity;
public class Immune : BaseEffect
{
	public Immune(BaseEffect parent, AbilityData ability)
	{
        ParentEffect = parent;
        Ability = ability;
        Duration = 1;
    }

    public override bool IsEquipment
    {
        get { return false; }
    }

    public override string EffectName()
    {
        return Strings.BUFF_IMMUNE;
    }


    /// <summary>
    /// Returns 0 whatever the input, so every hit processed through this buff during its duration
    /// is fully absorbed.
    /// </summary>
    public override int ProcessDamageReceived(int damageReceived)
    {
        RuntimeManager.PlayOneShot(Sounds.COMBAT_IMMUNE);
        return 0;
    }

    public override string BuffRepresentation
    {
        get
        {
            return string.Empty;
        }
    }

    public override string SpriteName
    {
        get
        {
            return Sprites.CARD_DISPEL;
        }
    }

    public override string CustomDescription()
    {
        return Strings.BUFF_IMMUNE_DESCRIPTION;
    }
}
