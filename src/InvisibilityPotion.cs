/*
 * Potion that gives the current player a DodgeBuff with fixed arguments, the same at every level.
 */
using System;
[Serializable]
public class InvisibilityPotion : Potion
{
    public override void Apply()
    {
        BattleApp.Instance.CurrentPlayer.ApplyEffect(new DodgeBuff(50, 1, this, Ability));
    }

    public override string DescriptionForLevel(int level)
    {
        return Strings.CARD_POTION_INVISIBILITY_DESCRIPTION;
    }
}
