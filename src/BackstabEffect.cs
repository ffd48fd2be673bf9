/*
 * Deals Physical damage to the current target after calling AddTime(1). The damage gets a
 * level-based bonus when the current recap's Played list is empty.
 */
using System;

[Serializable]
public class BackstabEffect : BaseEffect
{
    private int[] _baseDamage = new int[]{ 1, 3, 6 };

    private int[] _bonusDamage = new int[]{ 4, 6, 10 };

    public BackstabEffect()
    {
    }

    public override void Apply()
    {
        BattleApp.Instance.AddTime(1);
        BattleApp.Instance.ResolveDamage(this._damageToDeal, BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Physical);
    }

    public override string DescriptionForLevel(int level)
    {
        if (BattleApp.Instance != null && BattleApp.Instance.IsBattleGoing)
        {
            return string.Format(Strings.CARD_BACKSTAB_DESCRIPTION, this._damageToDeal);
        }

        // Out of battle the text receives the total with the bonus and the base alone; level 1
        // gives 9 and 3.
        return string.Format(Strings.CARD_BACKSTAB_DESCRIPTION_OOB, this._baseDamage[level] + this._bonusDamage[level], this._baseDamage[level]);
    }

    private int _damageToDeal {
        get
        {
            int damageToDeal = this._baseDamage[this.Ability.Level];
            // A missing recap gives no bonus, so only the base damage applies; at level 0 with an
            // empty Played list the damage is 1 + 4 = 5.
            if (Singleton<Session>.Instance.CurrentRecap != null && Singleton<Session>.Instance.CurrentRecap.Played.Count == 0)
            {
                damageToDeal += this._bonusDamage[this.Ability.Level];
            }
            return damageToDeal;
        }
    }
}
