/// <summary>
/// Adds a fixed bonus to the holder's attack damage until the holder plays a Spell, at which point
/// the buff removes itself from its unit. It has a Duration of 99 and shows no number.
/// </summary>
public class BattleStanceBuff : BaseEffect
{
    private int _bonusDamage;

    public BattleStanceBuff(int bonusDamage, AbilityData ability, BaseEffect parentEffect)
        : base()
    {
        this._bonusDamage = bonusDamage;
        this.Ability = ability;
        this.ParentEffect = parentEffect;
        this.Duration = 99;
    }

    public override void AfterCardPlayed(AbilityData data)
    {
        if (data is Spell)
        {
            // AttachedUnit must be set here; other kinds of card leave the buff in place.
            this.AttachedUnit.RemoveEffect(this);
        }
    }

    public override int BonusAttackDamage()
    {
        return this._bonusDamage;
    }

    public override string EffectName()
    {
        return Strings.CARD_BATTLE_STANCE;
    }

    public override string BuffRepresentation
    {
        get
        {
            return string.Empty;
        }
    }
}
