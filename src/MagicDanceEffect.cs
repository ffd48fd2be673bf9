/*
 * Casting puts a one-turn buff on the current player that adds charges to every spell card drawn
 * while it lasts.
 */
using System;

public class MagicDanceBuff : BaseEffect
{
    private int _chargesRestored;

    public MagicDanceBuff(int chargesRestored, AbilityData ability, BaseEffect parentEffect)
    {
        _chargesRestored = chargesRestored;
        Ability = ability;
        ParentEffect = parentEffect;
        Duration = 1;
    }

    public override void OnCardDrawn(AbilityData data)
    {
        if (data is Spell)
        {
            (data as Spell).Charges.Update(_chargesRestored);
        }
    }

    public override string EffectName()
    {
        return Ability.Title;
    }

    public override string CustomDescription()
    {
        // Uses plural wording when more than one charge is restored.
        return string.Format(Strings.CARD_MAGIC_DANCE_DESCRIPTION, _chargesRestored, _chargesRestored > 1 ? Strings.CHARGES : Strings.CHARGE);
    }

    public override void Merge(BaseEffect effect)
    {
        _chargesRestored = Math.Max(_chargesRestored, (effect as MagicDanceBuff)._chargesRestored);
        // Recasting keeps the larger charge amount and extends the buff by one turn rather than
        // adding the charges together.
        Duration++;
    }
}

[Serializable]
public class MagicDanceEffect : BaseEffect
{
	private int[] _chargesRestored = new[] { 1, 2, 3 };
	
	public override void Apply()
	{
        BattleApp.Instance.CurrentPlayer.ApplyEffect(new MagicDanceBuff(_chargesRestored[Ability.Level], Ability, this));
	}

	public override string DescriptionForLevel(int level)
	{
		// Checks level > 0, which matches the count because levels 0, 1 and 2 restore 1, 2 and 3
		// charges.
		return string.Format(Strings.CARD_MAGIC_DANCE_DESCRIPTION, _chargesRestored[level], level > 0 ? Strings.CHARGES : Strings.CHARGE);
	}
}
