/*
 * Spell that deals wind damage when cast and again when drawn. The damage on draw scales with the
 * spell's current charges.
 */
using System;
using UnityEngine;
using FMODUnity;

[Serializable]
public class LightningStormEffect : BaseEffect
{
    private int[] _damagePerCharge = new[] { 1, 2, 3 };
    private int[] _damage = new[] { 2, 3, 6 };

    public override void Apply()
    {
        BattleApp.Instance.ResolveDamage(_damage[Ability.Level], BattleApp.Instance.CurrentPlayer,
                BattleApp.Instance.CurrentTarget, DamageType.Wind);
    }

    public override string DescriptionForLevel(int level)
    {
        return string.Format(Strings.CARD_LIGHTNING_STORM_DESCRIPTION, _damage[level], _damagePerCharge[level]);
    }

    public override void OnDrawn()
    {
        RuntimeManager.PlayOneShot(Sounds.COMBAT_SPELL_ELECTRICITY);
        // Casts the ability to Spell to read its charges. At level 1 with 3 charges, this deals 2
        // × 3 = 6 wind damage.
        BattleApp.Instance.ResolveDamage(_damagePerCharge[Ability.Level] * (Ability as Spell).Charges.Current, 
            BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Wind);
    }
}
