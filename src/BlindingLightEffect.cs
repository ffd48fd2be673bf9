/*
 * Deals Light damage to the current target and gives the current player a dodge buff, both set by
 * level. At level 2 it deals 6 damage and grants 35 dodge.
 */
using System;

[Serializable]
public class BlindingLightEffect : BaseEffect
{
    int[] _damage = new int[]{ 2, 4, 6 };
    int[] _dodge = new int[]{ 10, 20, 35 };

    public override void Apply() {
        BattleApp.Instance.ResolveDamage(_damage[Ability.Level], BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Light, null);
        BattleApp.Instance.CurrentPlayer.ApplyEffect(new DodgeBuff(_dodge[Ability.Level], 2, this, Ability));
    }

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_BLINDING_LIGHT_DESCRIPTION, _damage[level], _dodge[level]);
    }
}
