/*
 * Casting gives the current player a lasting block pool that absorbs damage and grows each time a
 * spell is drawn. The buff removes itself when the pool reaches zero.
 */
using System;
using UnityEngine;

public class ManaShieldBuff : BaseEffect
{
    public int CurrentBlock;
    private int _bonusBlock;

    public ManaShieldBuff(int baseBlock, int bonusBlock, AbilityData ability, BaseEffect parentEffect)
    {
        CurrentBlock = baseBlock;
        _bonusBlock = bonusBlock;
        Ability = ability;
        ParentEffect = parentEffect;
        Duration = 99;
    }

    /// <summary>
    /// Returns the damage left over. With 5 block, 3 damage leaves 2 block and returns 0; 8 damage
    /// empties the pool, removes the buff and returns 3.
    /// </summary>
    public override int BlockDamageIfApplicable(int damage)
    {
        // The old value is kept because the overflow is measured against it after CurrentBlock
        // changes.
        int currentBlock = CurrentBlock;
        CurrentBlock = Mathf.Max(0, CurrentBlock - damage);
        // The view may be absent, and syncing the displayed number is skipped in that case.
        if (View != null)
        {
            View.Sync();
        }
        if (CurrentBlock == 0)
        {
            AttachedUnit.RemoveEffect(this);
        }
        return Mathf.Max(0, damage - currentBlock);
    }

    public override string BuffRepresentation
    {
        get
        {
            return CurrentBlock.ToString();
        }
    }

    public override string CustomDescription()
    {
        return string.Format(Strings.CARD_MANASHIELD_DESCRIPTION, CurrentBlock, _bonusBlock);
    }

    public override void OnCardDrawn(AbilityData data)
    {
        if (data is Spell)
        {
            CurrentBlock += _bonusBlock;
            if (View != null)
            {
                View.Sync();
            }
        }
    }

    public override string EffectName()
    {
        return Strings.CARD_MANASHIELD;
    }

    public override void Merge(BaseEffect effect)
    {
        // Merging keeps the larger per-spell bonus and adds the new block to whatever remains.
        _bonusBlock = Math.Max(_bonusBlock, (effect as ManaShieldBuff)._bonusBlock);
        CurrentBlock += (effect as ManaShieldBuff).CurrentBlock;
    }
}

[Serializable]
public class ManaShieldEffect : BaseEffect
{
	private int[] _baseBlock = new[] { 3, 5, 7 };
	private int[] _bonusBlock = new[] { 2, 2, 3 };
	
	public override void Apply()
	{
        BattleApp.Instance.CurrentPlayer.ApplyEffect(new ManaShieldBuff(_baseBlock[Ability.Level], _bonusBlock[Ability.Level], Ability, this));
	}

	public override string DescriptionForLevel(int level)
	{
		return string.Format(Strings.CARD_MANASHIELD_DESCRIPTION, _baseBlock[level], _bonusBlock[level]);
	}
}
