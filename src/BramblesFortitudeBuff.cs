/*
 * Raises the carrier's bonus maximum stamina and grants that much stamina when attached. Merging
 * raises the bonus further, and removal clears it.
 */
using System;

[Serializable]
public class BramblesFortitudeBuff : BaseEffect
{
    public int StaminaBonus;

    /// <summary>
    /// Set from the constructor amount and used only when the buff attaches.
    /// </summary>
    private int _lastAmountAdded;

    public BramblesFortitudeBuff(int amount, BaseEffect parentEffect, AbilityData ability) {
        Duration = 99;
        ParentEffect = parentEffect;
        Ability = ability;
        StaminaBonus = amount;
        _lastAmountAdded = amount;
    }

    public override void OnAttachToUnit() {
        AttachedUnit.Stamina.BonusMax = MaxStaminaBonus;
        AttachedUnit.Stamina.Update(_lastAmountAdded);
    }

    public override void OnRemoval() {
        // Sets the bonus to 0 rather than subtracting, so removal clears any bonus on that
        // stamina.
        AttachedUnit.Stamina.BonusMax = 0;
    }

    public override void Merge(BaseEffect effect) {
        // Adds the other buff's bonus, writes the new total to BonusMax, then grants stamina equal
        // to this card's cost.
        StaminaBonus += (effect as BramblesFortitudeBuff).MaxStaminaBonus;
        AttachedUnit.Stamina.BonusMax = StaminaBonus;
        AttachedUnit.Stamina.Update(Ability.Cost);
    }

    public override int MaxStaminaBonus {
        get {
            return StaminaBonus;
        }
    }

    public override string EffectName() {
        return Ability.Title;
    }

    public override string BuffRepresentation {
        get {
            return string.Empty;
        }
    }
}
