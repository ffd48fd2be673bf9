/*
 * Puts a bomb card into the current target's discard pile that hurts whoever is the current player
 * when it is drawn. The bomb's damage grows each time this card is discarded during the battle,
 * and the count resets after battle. Apply builds the bomb through the ability factory, sets its
 * damage, hands it to the target and queues the task that moves the card.
 */
using System;
using FMODUnity;
using UnityEngine;

[Serializable]
public class ShadowBomb : BaseEffect {
  /// <summary>
  /// Discards of this exact card in the current battle; reset in OnAfterBattle.
  /// </summary>
  private int _skipCount;
  private int[] _baseDamage = new int[] {
    4,
    6,
    8
  };
  private int[] _bonusDamage = new int[] {
    8,
    12,
    16
  };

  public ShadowBomb() {
  }

  public override void OnAfterBattle() {
    this._skipCount = 0;
  }

  public override void AfterCardDiscarded(AbilityData discardedCard) {
    if (discardedCard != this.Ability)
      return;
    ++this._skipCount;
  }

  private int GetTotalDamage(int level) {
    // Level 1 after two discards: 6 + 2 × 12 = 30.
    return this._baseDamage[level] + this._skipCount * this._bonusDamage[level];
  }

  public override void Apply() {
    // The factory card's effect must be a TheBomb for the cast below; its damage is floored at the
    // level's base value.
    AbilityData data = AbilityFactory.AbilityWithName("TheBomb");
    (data.Effect as ShadowBomb.TheBomb).Damage = Mathf.Max(this._baseDamage[this.Ability.Level], this.GetTotalDamage(this.Ability.Level));
    data.Owner = BattleApp.Instance.CurrentTarget;
    BattleApp.Instance.CurrentTarget.Discard.AddCard(data);
    // A new Guid string gives the task its own channel.
    Timeline.Instance.QueueAction((Task) new AddSingleCardIntoDeckTask(BattleApp.Instance.CurrentCardAnchor.gameObject, BattleApp.Instance.CurrentTarget.View.gameObject, data).SetChannel(System.Guid.NewGuid().ToString()));
  }

  public override string DescriptionForLevel(int level) {
    return string.Format(Strings.CARD_SHADOW_BOMB_DESCRIPTION, (object) this.GetTotalDamage(level), (object) this._bonusDamage[level]);
  }

  public class TheBomb : BaseEffect {
    public int Damage;

    public TheBomb() {
    }

    /// <summary>
    /// Damage goes to the current player at draw time; the card then locks interaction and queues
    /// its own removal.
    /// </summary>
    public override void OnDrawn() {
      RuntimeManager.PlayOneShot(Sounds.COMBAT_SELF_DAMAGE, new UnityEngine.Vector3());
      BattleApp.Instance.CurrentPlayer.TakeDamage(this.Damage, DamageType.Dark);
      this.DisableInteraction();
      Timeline.Instance.QueueAction((Task) new DestroyCardWhenDrawnTask());
    }

    /// <summary>
    /// Ignores level and shows the damage fixed when the bomb was made.
    /// </summary>
    public override string DescriptionForLevel(int level) {
      return string.Format(Strings.CARD_THE_BOMB_DESCRIPTION, (object) this.Damage);
    }

    public override bool IsPlayable {
      get {
        return false;
      }
    }
  }
}
