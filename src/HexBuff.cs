/// <summary>
/// A debuff with Duration 1 that lowers its unit's attack damage by the stored reduction. On
/// removal it passes the stored restore value to the unit's Stamina.UpdateMax. Merging only extends
/// Duration by one.
/// </summary>
[System.Serializable]
public class HexBuff : BaseEffect {
  private int _damageReductionAmount;
  private int _maxStaminaReductionAmount;
  private int _maxStaminaRestoreValue;

  public HexBuff (int damageReductionAmount, int maxStaminaReductionAmount, int maxStaminaRestoreValue, BaseEffect parentEffect, AbilityData ability) {
    ParentEffect = parentEffect;
    Ability = ability;
    _damageReductionAmount = damageReductionAmount;
    _maxStaminaReductionAmount = maxStaminaReductionAmount;
    _maxStaminaRestoreValue = maxStaminaRestoreValue;
    Duration = 1;
  }

  public override string CustomDescription () {
    return "DEPRECATED";
  }

  public override int BonusAttackDamage () {
    return -_damageReductionAmount;
  }

  public override string BuffRepresentation {
    // Shows the remaining Duration rather than an amount.
    get { return Duration.ToString (); }
  }

  public override bool IsBuff {
    get { return false; }
  }

  public override string EffectName () {
    return Strings.CARD_HEX;
  }

  public override void OnRemoval () {
    AttachedUnit.Stamina.UpdateMax (_maxStaminaRestoreValue);
  }

  public override void Merge (BaseEffect effect) {
    // The other hex's values are ignored, so only the first hex's reduction and restore value
    // apply.
    Duration++;
  }
}
