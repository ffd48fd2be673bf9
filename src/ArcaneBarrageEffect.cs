/*
 * Holds only the card's description, which picks the per-mana damage figure by level, from 1 at
 * level 0 up to 5 at level 4.
 */
using System;

[Serializable]
public class ArcaneBarrageEffect : BaseEffect
{
    private int[] _damagePerMana = new int[5] { 1, 2, 3, 4, 5 };

    public ArcaneBarrageEffect()
    {
    }

    public override void Apply()
    {
    }

    public override string DescriptionForLevel(int level)
    {
        return string.Format(Strings.CARD_ARCANEBARRAGE_DESCRIPTION, this._damagePerMana[level]);
    }
}
