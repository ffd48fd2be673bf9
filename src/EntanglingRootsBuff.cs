/// <summary>
/// A non-buff effect with a duration of 1 that lowers the holder's stamina gain when resting by 2.
/// Because IsBuff is false, DispelMagic's search skips it. The empty Merge leaves an existing
/// entanglement unchanged.
/// </summary>
public class EntanglingRootsBuff : BaseEffect {
	public EntanglingRootsBuff(AbilityData ability, BaseEffect parentEffect) {
		Ability = ability;
		ParentEffect = parentEffect;
		Duration = 1;
	}

	public override bool IsBuff => false;

	public override int BonusStaminaWhenResting => -2;

	public override void Merge(BaseEffect effect) {}

	public override string EffectName() => Strings.CARD_ENTANGLED;

	public override string CustomDescription() => Strings.CARD_ENTANGLED_DESCRIPTION;
}
