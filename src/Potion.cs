/*
 * Empty OnDrawn override, so drawing a potion runs no base draw behavior.
 */
using System;

[Serializable]
public class Potion : BaseEffect
{
    public override void OnDrawn()
    {
    }
}
