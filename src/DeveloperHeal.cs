/*
 * Restores the session hero's health to maximum when applied.
 */
using System;

[Serializable] public class DeveloperHeal : BaseEffect
{
	public DeveloperHeal()
	{
	}
	public override void Apply()
	{
		Session.Instance.Hero.Hp.SetToMax();
	}
}
