/*
 * Card effect that poisons the target for 2 plus 1 per level and adds 1 time. The PoisonedEffect
 * stores its strength in Duration. Each Apply deals self damage equal to that Duration to the unit
 * it is attached to, skipping units already at 0 HP.
 */
using System;

[Serializable]
public class PoisonDaggerEffect : BaseEffect
{
    public int BasePoisonAmount = 2;
    public int BonusPoisonPerLevel = 1;

    public override void Apply()
    {
        var poisonedEffect = new PoisonedEffect(TotalPoison(Ability.Level), this, Ability);
        BattleApp.Instance.CurrentTarget.ApplyEffect(poisonedEffect);
        BattleApp.Instance.AddTime(1);
    }

    public override string DescriptionForLevel(int level)
    {
        return string.Format(Strings.CARD_POISON_DAGGER_DESCRIPTION, TotalPoison(level));
    }

    private int TotalPoison(int level)
    {
        // Level 2 gives 2 + 1 × 2 = 4.
        return BasePoisonAmount + BonusPoisonPerLevel * level;
    }

}

[Serializable]
public class PoisonedEffect : BaseEffect
{
    /// <summary>
    /// The parameter order is amount, parent, ability, unlike the buff constructors in the other
    /// files.
    /// </summary>
    public PoisonedEffect(int amount, BaseEffect parentEffect, AbilityData ability)
    {
        Duration = amount;
        ParentEffect = parentEffect;
        Ability = ability;
    }

    public override bool IsBuff
    {
        get
        {
            // Marks poison as not a buff, so IsBuff checks such as Pickpocket's pass it over
            // unless it is equipment.
            return false;
        }
    }

    public override void Apply()
    {
        if (AttachedUnit != null)
        {
            if (AttachedUnit.Hp.Current == 0)
            {
                UnityEngine.Debug.Log("decided not to apply poison becasue target is dead");
                return;
            }
            FMODUnity.RuntimeManager.PlayOneShot(Sounds.COMBAT_SELF_DAMAGE);
            Actions.SelfDamage(AttachedUnit, Duration);
        }
    }

    public override string EffectName()
    {
        return string.Format(Strings.POISON, Duration);
    }

    public override string SpriteName {
        get {
            return Sprites.CARD_POISON_DAGGER;
        }
    }

    public override string CustomDescription()
    {
        return string.Format(Strings.BUFF_POISONED, Duration);
    }
}
