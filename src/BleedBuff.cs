/*
 * Harmful stacking effect that damages its carrier each time the carrier plays a card, then
 * shrinks by two until it runs out and removes itself.
 */
using System;
using UnityEngine;

[Serializable]
public class BleedBuff : BaseEffect
{
    public int Amount;

    public BleedBuff(int amount, BaseEffect parentEffect, AbilityData ability) {
        Amount = amount;
        ParentEffect = parentEffect;
        Ability = ability;
        Duration = 99;
    }

    public override bool IsBuff {
        get {
            return false;
        }
    }

    public override string CustomDescription() {
        return string.Format(Strings.BUFF_BLEEDING, Amount);
    }

    public override string SpriteName {
        get {
            return Sprites.BURNINGBLOOD;
        }
    }

    public override string BuffRepresentation {
        get {
            return Amount + string.Empty;
        }
    }

    public override string EffectName() {
        return Strings.BLEEDING;
    }

    public override void Merge(BaseEffect effect) {
        Amount += (effect as BleedBuff).Amount;
    }

    public override void AfterCardPlayed(AbilityData data) {
        // Only cards owned by the carrier trigger the bleed, and nothing happens once the
        // carrier's HP is 0.
        if (data.Owner != AttachedUnit || (AttachedUnit != null && AttachedUnit.Hp.Current == 0)) {
            if (AttachedUnit != null && AttachedUnit.Hp.Current == 0) {
                Debug.Log("decided not to apply bleed becasue target is dead");
            }
            return;
        }

        // Damage uses the amount before the decrease. An amount of 5 deals 5 and leaves 3, then 3
        // leaves 1, then 1 leaves 0 and the buff is removed.
        int damage = Amount;
        Amount = Mathf.Max(0, Amount - 2);
        Actions.SelfDamage(AttachedUnit, damage);

        if (Amount == 0 && AttachedUnit != null) {
            AttachedUnit.RemoveEffect(this);
        }
    }
}
