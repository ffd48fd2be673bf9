/*
 * Creates a wraith card at this card's level, shuffles it into the current target's deck and
 * queues the task that moves the card there. Its description reads Wraith's static tables.
 */
using System;

[Serializable]
public class SummonWraith : BaseEffect {
  public SummonWraith() {
  }

  public override void Apply() {
    AbilityData data = AbilityFactory.AbilityWithName("wraith");
    // The copied level is the index the wraith's stamina drain and damage tables are read with.
    data.Level = this.Ability.Level;
    BattleApp.Instance.CurrentTarget.Deck.InsertCard(0, data );
    BattleApp.Instance.CurrentTarget.Deck.Shuffle();
    Timeline.Instance.QueueAction((Task) new AddSingleCardIntoDeckTask(this.Ability.View.gameObject, BattleApp.Instance.CurrentTarget.View.gameObject, data));
  }

  public override string DescriptionForLevel(int level) {
    return string.Format(Strings.CARD_SUMMON_WRAITH_DESCRIPTION, (object) Wraith.StaminaDrain[level], (object) Wraith.Damage[level]);
  }
}
