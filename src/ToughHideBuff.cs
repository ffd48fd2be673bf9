using System;

/// <summary>
/// Immunity to basic 'Attack' damage; Unit.ImmuneToBasicAttacks looks for this type.
/// </summary>
[Serializable]
public class ToughHideBuff : BaseEffect {
    public ToughHideBuff(AbilityData ability, BaseEffect parentEffect) {
        Ability = ability;
        ParentEffect = parentEffect;
        Duration = 1;
    }

    public override DamageType Immunity => DamageType.Basic;

    public override string EffectName() => Strings.CARD_TOUGH_HIDE;

    public override string CustomDescription() => Strings.CARD_TOUGH_HIDE_DESCRIPTION;
}
