/*
 * Deals light damage that gains a level bonus when the current player is empowered. That means
 * healed this round, or at full health while a battle is running.
 */
using System;

[Serializable]
public class SmiteEffect : BaseEffect {
  private int[] _baseDamage = new int[] {
    3,
    5,
    7
  };
  private int[] _bonusDamage = new int[] {
    2,
    5,
    8
  };

  public SmiteEffect() {
  }

  public override void Apply() {
    int damage = this._baseDamage[this.Ability.Level];
    // At level 1 this is 5 damage, or 5 + 5 = 10 when empowered.
    if (this._isEmpowered)
      damage += this._bonusDamage[this.Ability.Level];
    BattleApp.Instance.ResolveDamage(damage, (Unit) BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Light, (System.Action<int>) null);
  }

  public override string DescriptionForLevel(int level) {
    // The battle checks come before _isEmpowered, so the property, which reads the current player,
    // is only evaluated while a battle is running.
    if (BattleApp.Instance != null && BattleApp.Instance.IsBattleGoing && this._isEmpowered)
      return string.Format(Strings.CARD_SMITE_DESCRIPTION, (object) (this._baseDamage[level] + this._bonusDamage[level]), (object) this._baseDamage[level], (object) (this._baseDamage[level] + this._bonusDamage[level]));
    return string.Format(Strings.CARD_SMITE_DESCRIPTION_OOB, (object) this._baseDamage[level], (object) (this._baseDamage[level] + this._bonusDamage[level]));
  }

  private bool _isEmpowered {
    get {
      // False only when not healed this round and either health is below max or no battle is
      // running.
      if (!BattleApp.Instance.CurrentPlayer.DidReceiveHealingThisRound && (!BattleApp.Instance.CurrentPlayer.Hp.IsMax || !BattleApp.Instance.IsBattleGoing))
        return false;
      return true;
    }
  }
}
