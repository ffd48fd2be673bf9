/// <summary>
/// A retaliation buff with Duration 2: each time its unit is attacked, the attacker takes the
/// stored Fire damage and gets a Fire VulnerabilityBuff.
/// </summary>
public class FireshieldBuff : BaseEffect {
  private int _damageAmount;

  public FireshieldBuff (int damageAmount, AbilityData ability, BaseEffect parentEffect) {
    _damageAmount = damageAmount;
    Ability = ability;
    ParentEffect = parentEffect;
    Duration = 2;
  }

  public override void OnAttacked (Unit attacker, Unit defender, AbilityData card) {
    FMODUnity.RuntimeManager.PlayOneShot (Sounds.COMBAT_SELF_DAMAGE);
    attacker.TakeDamage (_damageAmount, DamageType.Fire);
    attacker.ApplyEffect (new VulnerabilityBuff (DamageType.Fire, Ability, this));
  }

  public override void Merge (BaseEffect effect) {
    // Merging keeps the larger damage but sums the durations: a 1-damage shield and a 3-damage
    // shield, each with Duration 2, become 3 damage for Duration 4.
    _damageAmount = System.Math.Max (_damageAmount, (effect as FireshieldBuff)._damageAmount);
    Duration += (effect as FireshieldBuff).Duration;
  }

  public override string CustomDescription () {
    return string.Format (Strings.CARD_FIRE_SHIELD_DESCRIPTION, _damageAmount);
  }

  public override string EffectName () {
    return Ability.Title;
  }
}
