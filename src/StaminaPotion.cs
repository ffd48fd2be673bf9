/*
 * Potion that adds six stamina to the current player; its description is the same at every level.
 */
using System;

[Serializable]
public class StaminaPotion : Potion {
  public StaminaPotion() {
  }

  public override void Apply() {
    BattleApp.Instance.CurrentPlayer.Stamina.Update(6);
  }

  public override string DescriptionForLevel(int level) {
    return Strings.CARD_STAMINA_POTION_DESCRIPTION;
  }
}
