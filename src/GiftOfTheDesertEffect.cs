/// <summary>
/// Creates a BurningBlood card, adds it to the current target's discard pile, and queues an
/// animation moving it from this card's view to the target's view.
/// </summary>
[System.Serializable]
public class GiftOfTheDesertEffect : BaseEffect {

  public GiftOfTheDesertEffect () { }

  public override void Apply () {
    AbilityData ability = AbilityFactory.BurningBlood ();
    BattleApp.Instance.CurrentTarget.Discard.AddCard (ability);
    Timeline.Instance.QueueAction (new AddSingleCardIntoDeckTask (Ability.View.gameObject, BattleApp.Instance.CurrentTarget.View.gameObject, ability));
  }

  public override string DescriptionForLevel (int level) {
    return Strings.CARD_GIFT_OF_THE_DESERT_DESCRIPTION;
  }
}
