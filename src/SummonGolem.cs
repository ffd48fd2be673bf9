/*
 * Shuffles an unplayable golem card into the current target's deck at the caster's level. When
 * drawn, the golem queues a minion attack task and gives block to the current target. MaxHpBonus
 * is negative, taking 1, 3 or 5 off max health by level.
 */
using System;

[Serializable]
public class SummonGolem : BaseEffect {
  private int[] MinusHpBonus = new int[] {
    1,
    3,
    5
  };

  [Serializable]
  public class Golem : BaseEffect {
    public static readonly int[] Damage = new int[]{ 6,9,12 };
    public static readonly int[] Block = new int[]{ 5,8,11 };

    public Golem() {
    }

    public override void OnDrawn() {
      DisableInteraction();
      // Damage and block use the golem card's own level, copied from the summoner in Apply.
      Timeline.Instance.QueueAction(new AnimateMinionAttackTask(Ability.View.gameObject, Damage[Ability.Level], null, new DamageType?() ));
      BattleApp.Instance.CurrentTarget.ApplyEffect(new BlockBuff(Block[Ability.Level], this, Ability ));
    }

    public override string DescriptionForLevel(int level) {
      return string.Format(Strings.CARD_GOLEM_DESCRIPTION, (object) Damage[level], (object) Block[level]);
    }

    public override bool IsPlayable {
      get {
        return false;
      }
    }
  }

  public SummonGolem() {
  }

  public override void Apply() {
    var data = AbilityFactory.AbilityWithName("golem");
    data.Level = Ability.Level;
    // Inserts at index 0 and then shuffles the whole deck.
    BattleApp.Instance.CurrentTarget.Deck.InsertCard(0, data );
    BattleApp.Instance.CurrentTarget.Deck.Shuffle();
    Timeline.Instance.QueueAction(new AddSingleCardIntoDeckTask(Ability.View.gameObject, BattleApp.Instance.CurrentTarget.View.gameObject, data));
  }

  public override string DescriptionForLevel(int level) {
    return string.Format(Strings.CARD_SUMMON_GOLEM_DESCRIPTION, (object) Golem.Damage[level], (object) Golem.Block[level], (object) this.MinusHpBonus[level]);
  }

  public override int MaxHpBonus {
    get {
      // Level 2 returns -5.
      return -this.MinusHpBonus[this.Ability.Level];
    }
  }
}
