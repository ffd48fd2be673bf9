/// <summary>
/// Harmful stacking effect: each merge adds one stack, each card the carrier discards on its own
/// turn removes one, and the effect removes itself at zero. Merge ignores the other effect's
/// stacks, so merging in a two-stack effect still adds only one.
/// </summary>
public class BurningBuff : BaseEffect
{
    public int Stacks;

    public BurningBuff(AbilityData ability, BaseEffect parentEffect) {
        Ability = ability;
        ParentEffect = parentEffect;
        Duration = 99;
        Stacks = 1;
    }

    public override bool IsBuff {
        get {
            return false;
        }
    }

    public override string EffectName() {
        return Strings.CARD_BURNING;
    }

    public override string DescriptionForLevel(int level) {
        return string.Format(Strings.CARD_BURNING_DESCRIPTION);
    }

    public override string BuffRepresentation {
        get {
            return Stacks.ToString();
        }
    }

    public override void Merge(BaseEffect effect) {
        Stacks++;
    }

    public override void AfterCardDiscarded(AbilityData discardedCard) {
        if (AttachedUnit != BattleApp.Instance.CurrentPlayer) {
            return;
        }

        Stacks--;
        if (Stacks == 0) {
            AttachedUnit.RemoveEffect(this);
        }
    }
}
