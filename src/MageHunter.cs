/*
 * Calls AddTime(1), then deals light damage once. Damage gets a bonus when the top card of the
 * target's deck is a spell; that spell moves to the target's discard pile and is briefly shown
 * over the target.
 */
using System;
using ScreenLibrary.Components;
using UnityEngine;
using DG.Tweening;

[Serializable]
public class MageHunter : BaseEffect
{
    private int[] _baseDamage = new[] { 3, 4, 5 };
    private int[] _bonusDamage = new[] { 3, 6, 9 };

    public override void Apply()
    {
        BattleApp.Instance.AddTime(1);
        int damage = _baseDamage[Ability.Level];
        if (BattleApp.Instance.CurrentTarget.Deck.Cards.Count > 0)
        {
            AbilityData card = BattleApp.Instance.CurrentTarget.Deck.Cards[0];
            // A non-spell top card, or an empty deck, leaves the deck alone and deals only the
            // base damage.
            if (card is Spell)
            {
                BattleApp.Instance.CurrentTarget.Deck.RemoveCard(card);
                BattleApp.Instance.CurrentTarget.Discard.AddCard(card);
                AbilityCard topCardView = Ui.ShowAbilityView(card);
                topCardView.gameObject.MoveToModal();
                topCardView.gameObject.transform.position = BattleApp.Instance.CurrentTarget.View.transform.position;
                // The shown card waits 0.5 s, shrinks to nothing over 0.25 s, and then its object
                // is destroyed.
                topCardView.gameObject.transform.DOScale(0, 0.25f).SetDelay(0.5f).OnComplete(() => GameObject.Destroy(topCardView.gameObject));
                // At level 2 with a spell on top, damage is 5 + 9 = 14.
                damage += _bonusDamage[Ability.Level];
            }
        }
        BattleApp.Instance.ResolveDamage(damage, BattleApp.Instance.CurrentPlayer, BattleApp.Instance.CurrentTarget, DamageType.Light);
    }

    public override string DescriptionForLevel(int level)
    {
        return string.Format(Strings.CARD_MAGEHUNTER_DESCRIPTION, _baseDamage[level], _bonusDamage[level]);
    }
}
