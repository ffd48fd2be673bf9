/*
 * Deals physical damage, then strips the top card of the target's deck. A spell also loses
 * charges, and a discard task is queued for the card.
 */
using System;
[Serializable]
public class Kick : BaseEffect
{
    private int[] _damageDealt = new[] { 3, 5, 7 };
    private int[] _chargesRemoved = new[] { 1, 2, 3 };



    public override void Apply()
    {
        BattleApp.Instance.ResolveDamage(_damageDealt[Ability.Level], BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Physical);

		// An empty deck skips the strip; the damage has already been dealt by then.
		if (BattleApp.Instance.CurrentTarget.Deck.Cards.Count > 0)
		{
			AbilityData card = BattleApp.Instance.CurrentTarget.Deck.Cards[0];
			BattleApp.Instance.CurrentTarget.Deck.RemoveCard(card);
			if (card is Spell)
			{
				(card as Spell).Charges.Update(-_chargesRemoved[Ability.Level]);
			}
            // The card is already out of the deck here, and the queued task handles its discard
            // later on the timeline.
            Timeline.Instance.QueueAction(new DiscardCardDueToAbilityTask(BattleApp.Instance.CurrentTarget, card));
        }
    }

    public override string DescriptionForLevel(int level)
    {
        return string.Format(Strings.CARD_KICK_DESCRIPTION, _damageDealt[level], _chargesRemoved[level]);
    }
}
