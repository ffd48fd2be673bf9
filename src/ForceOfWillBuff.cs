[System.Serializable]
public class ForceOfWillBuff : BaseEffect {
  private int _amount;

  public ForceOfWillBuff (int amount, BaseEffect parentEffect, AbilityData ability) {
    _amount = amount;
    Ability = ability;
    ParentEffect = parentEffect;
    // Long duration set at construction; NotifyApplied then zeroes it.
    Duration = 99;
  }

  public override int CostReduction () {
    return _amount;
  }

  /// <summary>
  /// Cost reduction applies to stamina costs.
  /// </summary>
  public override CostType ForceCostType () {
    return CostType.Stamina;
  }

  public override string BuffRepresentation {
    get { return string.Empty; }
  }

  public override void NotifyApplied () {
    // Hide continuous
    Duration = 0;
  }

  public override void AfterTurn () {
    // Cost reduction shouldn't be removed at the end of each turn
  }
}
