/*
 * Heals the current player by a base amount plus a bonus for each fire spell the owner holds. It
 * then restores charges to a chosen fire spell through Meditate's shared routine.
 */
using System;
using System.Linq;

[Serializable]
public class Warmblooded : BaseEffect {
    private int[] _baseHeal = new int[] { 3, 5, 7 };
    private int[] _healPerFireSpell = new int[] { 1, 2, 3 };

    public override void Apply() {
        Actions.Heal(BattleApp.Instance.CurrentPlayer, TotalHeal(Ability.Level));
        // Restores Level + 1 charges to a chosen fire spell, as Meditate does to any spell.
        MeditateEffect.DoMeditateEffect(Ability, card => card.DamageType == DamageType.Fire);
    }

    public override string DescriptionForLevel(int level) {
        // Level 0 restores 1 charge and uses the singular word; levels 1 and 2 use the plural.
        string charges = level + 1 > 1 ? Strings.CHARGES : Strings.CHARGE;
        string description = string.Format(Strings.CARD_WARM_BLOODED_DESCRIPTION, _baseHeal[level], _healPerFireSpell[level], level + 1, charges);
        // During a battle, the heal total for the owner's current spells is combined with the full
        // description.
        if (BattleApp.Instance != null && BattleApp.Instance.IsBattleGoing) {
            return string.Format(Strings.CARD_WARM_BLOODED_EMPOWERED_DESCRIPTION, TotalHeal(level), description);
        }
        return description;
    }

    /// <summary>
    /// Level 1 with 3 fire spells among the owner's cards: 5 + 2 * 3 = 11.
    /// </summary>
    private int TotalHeal(int level) {
        // Counts the owner's spells that deal fire damage; with none, the heal is just the base
        // amount.
        int fireSpells = Ability.Owner.Spells.Where(spell => spell.DamageType == DamageType.Fire).Count();
        return _baseHeal[level] + _healPerFireSpell[level] * fireSpells;
    }
}
