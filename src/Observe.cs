/*
 * Card effect placing a two-turn ObserveBuff on the current player, with a bonus of 2, 4 or 6 by
 * level. While the buff lasts, each card the owner discards on their own turn adds a FocusBuff
 * carrying that bonus.
 */
using System;

[Serializable]
public class ObserveEffect : BaseEffect
{
    private int[] _bonusDamage = new[] { 2, 4, 6 };

    public override void Apply()
    {
        BattleApp.Instance.CurrentPlayer.ApplyEffect(new ObserveBuff(_bonusDamage[Ability.Level], Ability, this));
    }

    public override string DescriptionForLevel(int level)
    {
        return String.Format(Strings.CARD_OBSERVE_DESCRIPTION, _bonusDamage[level]);
    }
}

public class ObserveBuff : BaseEffect
{
    private int _attackBonus;

    public ObserveBuff(int attackBonus, AbilityData ability, BaseEffect parentEffect)
    {
        Duration = 2;
        _attackBonus = attackBonus;
        Ability = ability;
        ParentEffect = parentEffect;
    }

    public override void AfterCardDiscarded(AbilityData discardedCard)
    {
        // Discards during the other side's turn do not count.
        if (AttachedUnit != BattleApp.Instance.CurrentPlayer) return;
        
        AttachedUnit.ApplyEffect(new FocusBuff(_attackBonus, Ability, this));
    }

    public override string CustomDescription()
    {
        return string.Format(Strings.CARD_OBSERVE_DESCRIPTION, _attackBonus);
    }

    public override string EffectName()
    {
        return Strings.CARD_OBSERVE;
    }

    public override void Merge(BaseEffect effect)
    {
        // Merging sums both bonus and duration; two level-0 buffs give a bonus of 4 with a
        // duration of 4.
        _attackBonus += (effect as ObserveBuff)._attackBonus;
        Duration += (effect as ObserveBuff).Duration;
    }
}
