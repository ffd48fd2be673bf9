/*
 * When drawn, disables interaction and adds one time unit. It then adds one charge to a random
 * owned spell below its maximum charges and queues destruction of the drawn card.
 */
using System.Linq;
using System.Collections.Generic;
using System;

[System.Serializable]
public class Harmony : BaseEffect {

  public override void OnDrawn () {
    DisableInteraction ();
    BattleApp.Instance.AddTime (1);
    List<Spell> spells = Ability.Owner.Spells;
    List<Spell> spellsNotAtMaxCharges = spells.Where ((Spell spell) => { return spell.Charges.Current < spell.Charges.Max; }).ToList ();
    spellsNotAtMaxCharges.Shuffle (Session.Instance.Rng);
    // If every spell is already full, no charge is added, but the card is still destroyed.
    if (spellsNotAtMaxCharges.Count > 0) {
      spellsNotAtMaxCharges[0].Charges.Update (1);
    }
    Timeline.Instance.QueueAction (new DestroyCardWhenDrawnTask ());
  }

  public override string DescriptionForLevel (int level) {
    return string.Format (Strings.CARD_HARMONY_DESCRIPTION);
  }
}
