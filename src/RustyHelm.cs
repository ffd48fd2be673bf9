/*
 * Gives the current player a lasting buff that adds block each time a card is discarded. Apply
 * picks the block amount by ability level and attaches a Buff. The Buff then reacts to discards,
 * and repeated casts merge into one larger amount.
 */
using System;
using UnityEngine;

[Serializable]
public class RustyHelm : BaseEffect {
  /// <summary>
  /// Block per discard, indexed by ability level, so the level must be 0 to 2.
  /// </summary>
  private int[] _blockAmont = new int[] {
    1,
    2,
    3
  };

  public RustyHelm() {
  }

  public override void Apply() {
    BattleApp.Instance.CurrentPlayer.ApplyEffect((BaseEffect) new RustyHelm.Buff(this._blockAmont[this.Ability.Level], this.Ability, (BaseEffect) this));
  }

  public override string DescriptionForLevel(int level) {
    return string.Format(Strings.CARD_RUSTY_HELM_DESCRIPTION, (object) this._blockAmont[level]);
  }

  public class Buff : BaseEffect {
    public int BlockAmount;

    public Buff(int blockAmount, AbilityData ability, BaseEffect parent) {
      this.BlockAmount = blockAmount;
      this.Ability = ability;
      this.ParentEffect = parent;
      this.Duration = 99;
    }

    public override void AfterCardDiscarded(AbilityData discardedCard) {
      // Discards only give block while the buff's unit is the current player, so a buff on another
      // unit stays idle.
      if (this.AttachedUnit != BattleApp.Instance.CurrentPlayer)
        return;
      this.AttachedUnit.ApplyEffect((BaseEffect) new BlockBuff(this.BlockAmount, this.ParentEffect, this.Ability));
    }

    public override string BuffRepresentation {
      get {
        return this.BlockAmount.ToString();
      }
    }

    public override string CustomDescription() {
      return string.Format(Strings.CARD_RUSTY_HELM_DESCRIPTION, (object) this.BlockAmount);
    }

    public override string EffectName() {
      return Strings.CARD_RUSTY_HELM;
    }

    /// <summary>
    /// Stacks by summing: a level 0 cast (1) merged into a level 2 buff (3) gives 4 block per
    /// discard.
    /// </summary>
    public override void Merge(BaseEffect effect) {
      this.BlockAmount += (effect as RustyHelm.Buff).BlockAmount;
    }
  }
}
