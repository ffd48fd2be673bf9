/*
 * Adds Amount, a serialized public field, to the current player's stamina.
 */
using System;

[Serializable]
public class StaminaRecoveryEffect : BaseEffect {
  public int Amount;

  public StaminaRecoveryEffect() {
  }

  public override void Apply() {
    BattleApp.Instance.CurrentPlayer.Stamina.Update(this.Amount);
  }
}
