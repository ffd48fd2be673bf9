/*
 * Gives bonus attack damage that stacks through Merge and lasts until its carrier discards a card
 * on its own turn.
 */
using System;

[Serializable]
public class BeserkBuff : BaseEffect
{
    public BeserkBuff(int amount, BaseEffect parentEffect, AbilityData ability) {
        ParentEffect = parentEffect;
        Ability = ability;
        _amount = amount;
        Duration = 99;
    }

    public override int BonusAttackDamage() {
        return _amount;
    }

    public override void AfterCardDiscarded(AbilityData discardedCard) {
        // Discards made while another unit is current are ignored. Any discard while the carrier
        // is current removes the whole stack.
        if (AttachedUnit != BattleApp.Instance.CurrentPlayer) {
            return;
        }

        AttachedUnit.RemoveEffect(this);
    }

    /// <summary>
    /// Left empty, so the end of a turn does nothing here and only a discard removes the buff.
    /// </summary>
    public override void AfterTurn() {
    }

    public override string EffectName() {
        return Strings.CARD_BESERK;
    }

    public override string BuffRepresentation {
        get {
            return _amount.ToString();
        }
    }

    public override string CustomDescription() {
        return string.Format(Strings.CARD_BESERK_DESCRIPTION, _amount);
    }

    public override void Merge(BaseEffect effect) {
        _amount += (effect as BeserkBuff)._amount;
    }

    private int _amount;
}
