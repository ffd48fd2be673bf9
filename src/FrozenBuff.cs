/// <summary>
/// A debuff with Duration 1 that lowers its unit's attack damage through a negative
/// BonusAttackDamage. Merges stack the Amount values, and FearTheReaperEffect checks for this type
/// to add bonus damage.
/// </summary>
[System.Serializable]
public class FrozenBuff : BaseEffect {
  public int Amount;

  public FrozenBuff (int amount, BaseEffect parentEffect, AbilityData ability) {
    Amount = amount;
    Duration = 1;
    ParentEffect = parentEffect;
    Ability = ability;
  }

  public override bool IsBuff {
    get { return false; }
  }

  public override int BonusAttackDamage () {
    // Returns -3 when Amount is 3; merging a 2 into it gives -5.
    return -Amount;
  }

  public override string BuffRepresentation {
    get { return Amount + string.Empty; }
  }

  public override string EffectName () {
    return Strings.BUFF_FROZEN;
  }

  public override string CustomDescription () {
    return string.Format (Strings.BUFF_FROZEN_DESCRIPTION, Amount);
  }

  public override string SpriteName {
    get { return Sprites.CARD_WINTER_WINDS; }
  }

  public override void Merge (BaseEffect effect) {
    Amount += (effect as FrozenBuff).Amount;
  }
}
