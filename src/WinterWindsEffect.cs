using System;

[Serializable]
public class WinterWindsEffect : BaseEffect {
    private int[] _damage = new int[] { 4, 6, 8 };
    private int[] _frozenStacks = new int[] { 2, 3, 4 };
    private int _timeLost = 2;

    public override void Apply() {
        BattleApp.Instance.ResolveDamage(_damage[Ability.Level], BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Ice);
        // The target's time (@) on its next turn comes from its speed, so the loss is a slow.
        BattleApp.Instance.CurrentTarget.ApplyEffect(new HamstringEffect(_timeLost, 1, this, Ability));
        BattleApp.Instance.CurrentTarget.ApplyEffect(new FrozenBuff(_frozenStacks[Ability.Level], this, Ability));
    }

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_WINTER_WINDS_DESCRIPTION, _damage[level], _frozenStacks[level]);
    }
}
