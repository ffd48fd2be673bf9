using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Card selection over the hero's whole deck. It lists copies, so whoever acts on a pick finds the
/// hero's own card by Id.
/// </summary>
public class DeckWidget : CardSelectionWidget {
    protected override List<AbilityData> Cards {
        get {
            return Singleton<Session>.Instance.Hero.AllCards.Select(card => card.Copy()).ToList();
        }
    }
}
