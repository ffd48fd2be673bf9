/*
 * Card effect that takes the first spell in the current player's discard, refills its charges and
 * puts it at index 0 of the deck.
 */
using System;

[Serializable]
public class QuickcastEffect : BaseEffect
{
    private int[] _manaGained = new[] { 3, 5, 8, 11, 15 };

    public override void Apply()
    {
        AbilityData cardFound = null;
        foreach (var card in BattleApp.Instance.CurrentPlayer.Discard.Cards)
        {
            if (card is Spell)
            {
                (card as Spell).Charges.SetToMax();
                cardFound = card;
                BattleApp.Instance.CurrentPlayer.Deck.InsertCard(0, card);
                break;
            }
        }
        // Removal waits until after the loop, so the discard is not changed while it is being
        // walked.
        BattleApp.Instance.CurrentPlayer.Discard.RemoveCard(cardFound);
    }

    public override string DescriptionForLevel(int level)
    {
        return string.Format(Strings.CARD_QUICK_CAST_DESCRIPTION, _manaGained[level]);
    }
}
