/*
 * Unplayable minion card that acts when drawn: it locks itself, queues a minion attack task
 * carrying its level's damage, and applies bleed to the current player. Its static tables are also
 * read by the summon card's description.
 */
using System;

[Serializable]
public class Skeleton : BaseEffect {
  public static int[] Bleed = new int[] {
    1,
    2,
    3
  };
  public static int[] Damage = new int[] {
    3,
    5,
    7
  };

  public Skeleton() {
  }

  public override void OnDrawn() {
    this.DisableInteraction();
    Timeline.Instance.QueueAction((Task) new AnimateMinionAttackTask(this.Ability.View.gameObject, Skeleton.Damage[this.Ability.Level], (System.Action) null, new DamageType?()));
    BattleApp.Instance.CurrentPlayer.ApplyEffect((BaseEffect) new BleedBuff(Skeleton.Bleed[this.Ability.Level], (BaseEffect) this, this.Ability));
  }

  public override bool IsPlayable {
    get {
      return false;
    }
  }

  public override string DescriptionForLevel(int level) {
    return string.Format(Strings.CARD_SKELETON_DESCRIPTION, (object) Skeleton.Damage[level], (object) Skeleton.Bleed[level]);
  }
}
