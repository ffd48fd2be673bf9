/*
 * Heals the current player by a per-level amount for each equipped item, then calls AddTime(1).
 */
using System;

[Serializable]
public class ArtifactCollector : BaseEffect
{
    private int[] _healAmount = new int[3] { 2, 3, 4 };

    public ArtifactCollector()
    {
    }

    public override void Apply()
    {
        int healAmount = 0;
        // The loop only counts items: level 0 with 3 items heals 6, and with no items Heal still
        // runs with 0.
        foreach (var item in BattleApp.Instance.CurrentPlayer.EquippedItems)
        {
            healAmount += this._healAmount[this.Ability.Level];
        }
        Actions.Heal(BattleApp.Instance.CurrentPlayer, healAmount);
        BattleApp.Instance.AddTime(1);
    }

    public override string DescriptionForLevel(int level)
    {
        return string.Format(Strings.CARD_ARTIFACT_COLLECTOR_DESCRIPTION, this._healAmount[level]);
    }
}
