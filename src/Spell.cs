using System;
using System.Linq;

/// <summary>
/// A card paid for with charges (mana) instead of stamina.
/// </summary>
[Serializable]
public class Spell : AbilityData {
    public Stat Charges;

    /// <summary>
    /// Spends one charge, unless an effect on the player made this play cost stamina instead.
    /// </summary>
    public override void NotifyPlayed() {
        var paidWithStamina = BattleApp.Instance.CurrentPlayer.EffectsRef.Any(effect => effect.ForceCostType() == CostType.Stamina);
        if (CostType == CostType.Mana && !paidWithStamina) {
            Charges.Update(-1);
        }
    }

    /// <summary>
    /// Charges carry over to the copy.
    /// </summary>
    public override AbilityData Copy() {
        var copy = (Spell)base.Copy();
        copy.Charges = Charges.Copy();
        return copy;
    }
}
