/*
 * Card effect that gives the current player a buff, sized by card level, which returns the
 * opponent's minions from discard to deck. After each other spell the owner plays, the buff picks
 * random minions from the target's discard, shows each one appearing over the target, and moves it
 * into the target's deck, which is then shuffled. Merging a second tome buff adds the two counts.
 */
using System;
using System.Linq;
using System.Security;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[Serializable]
public class MuldorfsTome : BaseEffect
{
    /// <summary>
    /// Minions moved per trigger for levels 0 to 2; level 1 gives 2.
    /// </summary>
    private int[] _minionsToReAdd = new[] { 1, 2, 3 };

    public override void Apply()
    {
        BattleApp.Instance.CurrentPlayer.ApplyEffect(new Buff(_minionsToReAdd[Ability.Level], Ability, this));
    }

    public override string DescriptionForLevel(int level)
    {
        return String.Format(
            Strings.CARD_MULDORFS_TOME_DESCRIPTION, 
            _minionsToReAdd[level],
            _minionsToReAdd[level] > 1 ? Strings.MINION_PLURAL : Strings.MINION_SINGULAR
        );
    }

    public class Buff : BaseEffect
    {
        public int MinionsToReAddAmount;

        public Buff(int minionsToReAddAmount, AbilityData ability, BaseEffect parent)
        {
            MinionsToReAddAmount = minionsToReAddAmount;
            Ability = ability;
            ParentEffect = parent;
            Duration = 99;
        }

        public override string BuffRepresentation => MinionsToReAddAmount.ToString();

        public override string CustomDescription()
        {
            return String.Format(
                Strings.CARD_MULDORFS_TOME_DESCRIPTION, 
                MinionsToReAddAmount,
                MinionsToReAddAmount > 1 ? Strings.MINION_PLURAL : Strings.MINION_SINGULAR
            );
        }

        public override void AfterCardPlayed(AbilityData data)
        {
            // Fires only on the owner's turn, never for the tome card itself or for non-spells,
            // and an empty discard stops it before any list is built.
            if (BattleApp.Instance.CurrentPlayer != AttachedUnit) return;
            if (data == Ability) return;
            if (!(data is Spell)) return;
            if (BattleApp.Instance.CurrentTarget.Discard.Cards.Count == 0) return;

            // The minions are copied into a separate list because the discard is changed inside
            // the loop below.
            var minions = BattleApp.Instance.CurrentTarget.Discard.Cards.Where(card => card.IsMinion).ToList();
            minions.Shuffle(Session.Instance.Rng);

            if (minions.Count == 0) return;

            // Stops at the buff's count or when the minions run out; e.g. a count of 3 with 2
            // minions in the discard moves 2.
            for (var i = 0; i < MinionsToReAddAmount && minions.Count > 0; i++)
            {
                var minion = minions[0];
                var cardView = Ui.ShowAbilityView(minion);
                Ui.MoveToModal(cardView.gameObject);
                cardView.gameObject.transform.position = BattleApp.Instance.CurrentTarget.View.transform.position;
                cardView.gameObject.transform.localScale = Vector3.zero;
                // The copy starts at the target's position at zero scale, grows to 0.8 over 0.7
                // seconds, then fades over 0.3 seconds and is destroyed.
                cardView.gameObject.transform.DOScale(0.8f, 0.7f).OnComplete(
                    () => cardView.gameObject.GetComponent<CanvasGroup>().DOFade(0f, 0.3f).OnComplete(
                        () =>
                        {
                            UnityEngine.Object.Destroy(cardView.gameObject);
                        }
                    )
                );
                // The deck is reshuffled after each card is moved in, not once at the end.
                BattleApp.Instance.CurrentTarget.Discard.RemoveCard(minion);
                BattleApp.Instance.CurrentTarget.Deck.AddCard(minion);
                BattleApp.Instance.CurrentTarget.Deck.Shuffle();
         
                // Dropping the first entry makes the next shuffled minion the pick on the next
                // pass.
                minions.RemoveAt(0);
            }
        }

        public override string EffectName()
        {
            return Strings.CARD_MULDORFS_TOME;
        }

        public override void Merge(BaseEffect effect)
        {
            MinionsToReAddAmount += (effect as Buff).MinionsToReAddAmount;
        }
    }
}
