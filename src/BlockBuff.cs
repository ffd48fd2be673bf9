/*
 * Absorbs incoming damage, using Duration as the remaining block points, and removes itself when
 * they reach zero.
 */
using System;

using UnityEngine;

[Serializable]
public class BlockBuff : BaseEffect
{
    public BlockBuff(int amount, BaseEffect parentEffect, AbilityData ability) {
        Duration = amount;
        ParentEffect = parentEffect;
        Ability = ability;
    }

    public override string EffectName() {
        return Strings.CARD_BLOCK;
    }

    public override string CustomDescription() {
        return string.Format(Strings.CARD_BLOCK_BUFF_DESCRIPTION, Duration);
    }

    /// <summary>
    /// Returns the damage left over after blocking. With 5 block, 3 damage leaves 2 block and
    /// passes 0. With 5 block, 7 damage passes 2 and removes the buff.
    /// </summary>
    public override int BlockDamageIfApplicable(int damage) {
        int duration = Duration;
        Duration = Mathf.Max(0, Duration - damage);

        // View can be null, so the displayed number is synced only when a view exists.
        if (View != null) {
            View.Sync();
        }

        if (Duration == 0) {
            AttachedUnit.RemoveEffect(this);
        }

        return Mathf.Max(0, damage - duration);
    }



    public override string SpriteName {
        get {
            return Sprites.CARD_BLOCK;
        }
    }

    public override void AfterTurn() {
    }

    public override bool IsEquipment {
        get {
            return false;
        }
    }
}
