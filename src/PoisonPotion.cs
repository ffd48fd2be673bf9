/*
 * Card effect that poisons the target with a fixed amount of 4, whatever the card's level.
 */
using System;

[Serializable]
public class PoisonPotion : BaseEffect
{

    public override void Apply()
    {
        BattleApp.Instance.CurrentTarget.ApplyEffect(new PoisonedEffect(4, this, Ability));
    }

    public override string DescriptionForLevel(int level)
    {
        return Strings.CARD_POISON_POTION_DESCRIPTION;
    }

}
