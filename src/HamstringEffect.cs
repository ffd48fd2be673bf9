/// <summary>
/// A slow debuff: BonusSpeed returns -Amount, merges add the amounts and call SyncView, and the
/// name and description are formatted with the current Duration.
/// </summary>
[System.Serializable]
public class HamstringEffect : BaseEffect {
  public int Amount;

  public HamstringEffect (int amount, int duration, BaseEffect parent, AbilityData ability) {
    Amount = amount;
    Duration = duration;
    Ability = ability;
    ParentEffect = parent;
  }

  public override bool IsBuff {
    get { return false; }
  }

  public override int BonusSpeed () {
    return -Amount;
  }

  public override void Merge (BaseEffect effect) {
    // Merging two slows of Amount 1 gives 2; Duration is not extended by a merge.
    Amount += (effect as HamstringEffect).Amount;
    SyncView ();
  }

  public override string EffectName () {
    return string.Format (Strings.EFFECT_SLOW, Duration);
  }

  public override string BuffRepresentation {
    get { return Amount.ToString (); }
  }

  public override string CustomDescription () {
    return string.Format (Strings.BUFF_SLOW, Amount, Duration);
  }
}
