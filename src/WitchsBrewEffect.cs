/*
 * Puts bleed and poison on the current target in equal per-level amounts of 2, 4 or 6 each; the
 * description shows both values.
 */
using System;

[Serializable]
public class WitchsBrewEffect : BaseEffect {
    private int[] _bleed = new int[] { 2, 4, 6 };
    private int[] _poison = new int[] { 2, 4, 6 };

    public override void Apply() {
        // Both effects index their table by the same level, so the level must be 0 to 2.
        BattleApp.Instance.CurrentTarget.ApplyEffect(new BleedBuff(_bleed[Ability.Level], this, Ability));
        BattleApp.Instance.CurrentTarget.ApplyEffect(new PoisonedEffect(_poison[Ability.Level], this, Ability));
    }

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_WITCHSBREW_DESCRIPTION, _bleed[level], _poison[level]);
    }
}
