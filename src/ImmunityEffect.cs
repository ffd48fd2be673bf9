/*
 * Holds a damage type given at construction and reports it through the Immunity override. It sets
 * no duration of its own.
 */
using System;

[Serializable]
public class ImmunityEffect : BaseEffect
{
    private DamageType _immunityType;

    public ImmunityEffect(DamageType immunityType, BaseEffect parent, AbilityData ability)
    {
        _immunityType = immunityType;
        ParentEffect = parent;
        Ability = ability;
    }

	public override DamageType Immunity
	{
        get
        {
            return _immunityType;
        }
	}
}
