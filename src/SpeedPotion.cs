/*
 * Potion that adds two units of time; its description is the same at every level.
 */
using System;

[Serializable]
public class SpeedPotion : Potion {
  public SpeedPotion() {
  }

  public override void Apply() {
    BattleApp.Instance.AddTime(2);
  }

  public override string DescriptionForLevel(int level) {
    return Strings.CARD_POTION_SPEED_DESCRIPTION;
  }
}
