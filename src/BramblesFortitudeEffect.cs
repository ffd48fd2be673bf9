/*
 * Heals the current player and applies a buff that raises maximum stamina, both set by level.
 * Level 1 heals 6 and adds 3 maximum stamina.
 */
using System;

[Serializable]
public class BramblesFortitudeEffect : BaseEffect
{
    private int[] _maxStaminaBonus = new int[]{ 2, 3, 4 };
    private int[] _healAmount = new int[]{ 3, 6, 9 };

    public override void Apply() {
        Actions.Heal(BattleApp.Instance.CurrentPlayer, _healAmount[Ability.Level]);
        BattleApp.Instance.CurrentPlayer.ApplyEffect(new BramblesFortitudeBuff(_maxStaminaBonus[Ability.Level], this, Ability));
    }

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_BRAMBLESFORTITUDE_DESCRIPTION, _healAmount[level], _maxStaminaBonus[level]);
    }
}
