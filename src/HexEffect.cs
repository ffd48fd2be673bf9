/*
 * Deals Dark damage to the current target and adds a new Curse card to the target's discard pile.
 * It shows the curse's card view and queues its flight into the target's deck.
 */
using UnityEngine;

// Curse the discard pile
[System.Serializable]
public class HexEffect : BaseEffect {
  private int[] _damage = new int[] { 4, 7, 12 };

  public override void Apply () {
    BattleApp.Instance.ResolveDamage (_damage[Ability.Level], BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Dark);

    AbilityData curse = AbilityFactory.Curse ();
    BattleApp.Instance.CurrentTarget.Discard.AddCard (curse);

    // The view shown here becomes the starting object of the queued animation.
    AbilityCard ui = Ui.ShowAbilityView (curse);
    Timeline.Instance.QueueAction (new AddSingleCardIntoDeckTask (ui.gameObject, BattleApp.Instance.CurrentTarget.View.gameObject, curse));
  }

  public override string DescriptionForLevel (int level) {
    return string.Format (Strings.CARD_HEX_DESCRIPTION, _damage[level]);
  }
}
