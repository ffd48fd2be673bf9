/*
 * Deals Wind damage, chosen by level, to the current target. It then lowers the spell's charges by
 * the count of cards in the session's current recap Played list.
 */
using System;

[Serializable]
public class ArcaneShock : BaseEffect
{
    private int[] _damage = new int[3] { 6, 10, 16 };

    public ArcaneShock()
    {
    }

    public override void Apply()
    {
        BattleApp.Instance.ResolveDamage(this._damage[this.Ability.Level], BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Wind);
        // With 3 cards in Played, the charges are updated by -3; at level 1 the hit is 10.
        int cardsPlayedThisTurn = System.Math.Max(0, Singleton<Session>.Instance.CurrentRecap.Played.Count);
        (this.Ability as Spell).Charges.Update(-cardsPlayedThisTurn);
    }

    public override string DescriptionForLevel(int level)
    {
        return string.Format(Strings.CARD_ARCANE_SHOCK_DESCRIPTION, this._damage[level]);
    }
}
