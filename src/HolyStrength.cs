/*
 * Adds three BlessedStrength cards to the owner's discard pile, each given this card's level-based
 * DamageBonus. Coroutines started 0.2 seconds apart add the cards, and each one queues its card's
 * animation into the owner's deck.
 */
using System.Collections;

using UnityEngine;

[System.Serializable]
public class HolyStrength : BaseEffect {
  private readonly int[] _damageBonus = new int[] { 3, 5, 7 };

  public override void Apply () {
    for (int i = 0; i < 3; i++) {
      CoroutineHandler.Instance.StartCoroutine (AddBlessedStrengthWithDelay (0.2f * i));
    }
  }

  IEnumerator AddBlessedStrengthWithDelay (float delay) {
    yield return new WaitForSeconds (delay);
    var blessedStrength = AbilityFactory.BlessedStrength ();
    // The factory card gets this card's owner and the level bonus (5 at level 1) before it joins
    // the discard pile.
    blessedStrength.Owner = Ability.Owner;
    (blessedStrength.Effect as BlessedStrength).DamageBonus = _damageBonus[Ability.Level];
    Ability.Owner.Discard.AddCard (blessedStrength);
    // Each of the three queued tasks gets its own newly generated channel string.
    Timeline.Instance.QueueAction (new AddSingleCardIntoDeckTask (BattleApp.Instance.CurrentCardAnchor.gameObject, Ability.Owner.View.gameObject, blessedStrength).SetChannel (System.Guid.NewGuid ().ToString ()));
  }

  public override string DescriptionForLevel (int level) {
    return string.Format (Strings.CARD_HOLY_STRENGTH_DESCRIPTION, _damageBonus[level]);
  }
}
