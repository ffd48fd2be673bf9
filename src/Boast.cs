/*
 * Physical damage that grows for the rest of the battle each time a card with this card's
 * identifier is played. AfterCardPlayed adds the level bonus to a running total that Apply and the
 * description read, and OnAfterBattle zeroes it.
 */
using System;

[Serializable]
public class Boast : BaseEffect
{
    /// <summary>
    /// Not serialized, so the running total is not saved with the effect.
    /// </summary>
    [NonSerialized]
    private int _totalBonusDamage;

    private Hero _hero;

    private int[] _damage = new int[]{ 4, 6, 8 };
    private int[] _bonusDamage = new int[]{ 2, 3, 4 };

    public override void Apply() {
        BattleApp.Instance.ResolveDamage(_damage[Ability.Level] + _totalBonusDamage, BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Physical, null);
    }

    public override void AfterCardPlayed(AbilityData data) {
        if (data.Identifier.Equals(Ability.Identifier)) {
            // At level 0 after two matching plays the total bonus is 4, so Apply deals 4 + 4 = 8.
            _totalBonusDamage += _bonusDamage[Ability.Level];
        }
    }

    public override string DescriptionForLevel(int level) {
        if (BattleApp.Instance != null && BattleApp.Instance.IsBattleGoing && _totalBonusDamage > 0) {
            return string.Format(Strings.CARD_BOAST_EMPOWERED_DESCRIPTION, _damage[level] + _totalBonusDamage, string.Format(Strings.CARD_BOAST_DESCRIPTION, _damage[level], _bonusDamage[level]));
        }
        return string.Format(Strings.CARD_BOAST_DESCRIPTION, _damage[level], _bonusDamage[level]);
    }

    public override void OnAfterBattle() {
        _totalBonusDamage = 0;
    }
}
