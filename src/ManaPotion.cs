/*
 * Potion that adds one charge to every spell among all of the current player's cards, at any
 * level.
 */
using System;
[Serializable]
public class ManaPotion : Potion
{
    public override void Apply()
    {
        foreach (AbilityData card in BattleApp.Instance.CurrentPlayer.AllCards)
        {
            if (card is Spell)
            {
                (card as Spell).Charges.Update(1);
            }
        }   
    }

    public override string DescriptionForLevel(int level)
    {
        return Strings.CARD_POTION_MANA_DESCRIPTION;
    }
}
