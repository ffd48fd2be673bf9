/// <summary>
/// Adds BonusDamage to its unit's attack damage, and removes itself as soon as the unit deals
/// attack damage. Merged applications add their bonuses together.
/// </summary>
public class FocusBuff : BaseEffect {
  public int BonusDamage;

  public FocusBuff (int bonusDamage, AbilityData ability, BaseEffect parentEffect) {
    BonusDamage = bonusDamage;
    Ability = ability;
    ParentEffect = parentEffect;
    Duration = 99;
  }

  public override int BonusAttackDamage () {
    return BonusDamage;
  }

  public override void OnAttackDamageDealt (int damage, DamageType damageType, Unit attacker, Unit defender) {
    AttachedUnit.RemoveEffect (this);
  }

  public override string BuffRepresentation {
    get { return BonusDamage.ToString (); }
  }

  public override string CustomDescription () {
    return string.Format (Strings.CARD_FOCUSED_DESCRIPTION, BonusDamage);
  }

  public override string EffectName () {
    return Strings.CARD_FOCUSED;
  }

  public override void Merge (BaseEffect effect) {
    // Example: a focus of 2 merged with a focus of 3 gives a bonus of 5.
    BonusDamage += (effect as FocusBuff).BonusDamage;
  }
}
