/*
 * Defines a hero power whose cooldown, built by the base constructor, has a maximum of 4.
 */
using System;

[Serializable]
public class ManaFountain : HeroPower
{
    public ManaFountain()
    {
    }

    public override int CooldownAmount
    {
        get
        {
            return 4;
        }
    }

    public override void Apply()
    {
    }
}
