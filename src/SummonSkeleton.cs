/*
 * Creates a skeleton card at this card's level, shuffles it into the current target's deck and
 * queues the task that moves the card there. Its description reads Skeleton's static tables.
 */
using System;

[Serializable]
public class SummonSkeleton : BaseEffect {
  public SummonSkeleton() {
  }

  public override void Apply() {
    AbilityData data = AbilityFactory.AbilityWithName("skeleton");
    // The copied level is what the skeleton's damage and bleed tables are indexed by.
    data.Level = this.Ability.Level;
    BattleApp.Instance.CurrentTarget.Deck.InsertCard(0, data);
    BattleApp.Instance.CurrentTarget.Deck.Shuffle();
    Timeline.Instance.QueueAction((Task) new AddSingleCardIntoDeckTask(this.Ability.View.gameObject, BattleApp.Instance.CurrentTarget.View.gameObject, data));
  }

  public override string DescriptionForLevel(int level) {
    return string.Format(Strings.CARD_SUMMON_SKELETON_DESCRIPTION, (object) Skeleton.Damage[level], (object) Skeleton.Bleed[level]);
  }
}
