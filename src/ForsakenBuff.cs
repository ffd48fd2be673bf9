/// <summary>
/// A debuff that blocks all healing while Duration is positive. Each heal received lowers Duration
/// instead of turns doing so, and the buff removes itself at zero. Each merge adds one more blocked
/// heal.
/// </summary>
[System.Serializable]
public class ForsakenBuff : BaseEffect {

  public ForsakenBuff (BaseEffect parentEffect, AbilityData ability) {
    Duration = 1;
    ParentEffect = parentEffect;
    Ability = ability;
  }

  public override string CustomDescription () {
    return Duration > 1 ? string.Format (Strings.CARD_FORSAKEN_DESCRIPTION, Duration, Strings.TIME_PLURAL) : string.Format (Strings.CARD_FORSAKEN_DESCRIPTION, Duration, Strings.TIME_SINGULAR);
  }

  public override int ModifyHealingReceived (int healing) {
    // A blocked heal returns 0; once Duration is no longer positive, the full amount passes
    // through.
    return Duration > 0 ? 0 : healing;
  }

  public override void OnHealed () {
    // Example: a debuff created with Duration 1 and merged twice reaches 3, so three heals are
    // blocked before it is removed.
    Duration--;

    if (Duration == 0) {
      AttachedUnit.RemoveEffect (this);
    }
  }

  public override void AfterTurn () {
    // Do not decrement duration. The kill is when healing happens.
  }

  public override string EffectName () {
    return Strings.CARD_FORSAKEN;
  }

  public override bool IsBuff {
    get { return false; }
  }

  public override string BuffRepresentation {
    // A dash is shown once Duration is no longer positive.
    get { return Duration > 0 ? Duration.ToString () : "-"; }
  }

  public override string SpriteName {
    get { return Sprites.CARD_HEX; }
  }

  public override void Merge (BaseEffect effect) {
    Duration++;
  }
}
