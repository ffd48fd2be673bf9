/*
 * Lets the card owner push curse cards back into an opponent's deck. Apply adds a Buff sized by
 * the card level. Each time the holder deals Dark damage, the Buff moves up to that many curses
 * from the defender's discard into the defender's deck, shuffles the deck and plays staggered
 * animations. Descriptions report how many curses sit in the target's discard, both on the card
 * during a battle and on the Buff.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[System.Serializable]
public class AcolytesHood : BaseEffect {

    private readonly int[] _cursesToMove = new int[]{ 1, 2, 3 };

    public AcolytesHood()
    {
    }

    public override void Apply()
    {
        this.Ability.Owner.ApplyEffect(new Buff(this._cursesToMove[this.Ability.Level], this.Ability, this));
    }

    /// <summary>
    /// Counts discard cards whose Effect is a CurseEffect; an empty discard gives 0.
    /// </summary>
    private static int GetNumCardsInOpponentDiscard(Unit target)
    {
        return target.Discard.Cards.Where<AbilityData>(arg => arg.Effect is CurseEffect).Count<AbilityData>();
    }

    public override string DescriptionForLevel(int level)
    {
        string text = string.Format(Strings.CARD_ACOLYTES_HOOD_DESCRIPTION, this._cursesToMove[level], global::CurseEffect.SingularOrPluralString(this._cursesToMove[level]));
        // The discard count is appended only while a battle is going; otherwise only the base text
        // is returned.
        if (BattleApp.Instance.IsBattleGoing)
        {
            int numCardsInOpponentDiscard = GetNumCardsInOpponentDiscard(BattleApp.Instance.CurrentTarget);
            text += string.Format(Strings.CARD_ACOLYTES_HOOD_DISCARDS, numCardsInOpponentDiscard, global::CurseEffect.SingularOrPluralString(numCardsInOpponentDiscard));
        }
        return text;
    }

    [System.Serializable]
    public class Buff : BaseEffect
    {
        private int CursesToMove;
        private Unit Target;

        public Buff(int cursesToMove, AbilityData ability, BaseEffect parentEffect)
            : base()
        {
            this.CursesToMove = cursesToMove;
            this.Ability = ability;
            this.ParentEffect = parentEffect;
            this.Duration = 99;
            // The target is fixed when the Buff is made, so its descriptions and animations keep
            // using this unit even if CurrentTarget changes later.
            this.Target = BattleApp.Instance.CurrentTarget;
        }

        public override string BuffRepresentation
        {
            get
            {
                return this.CursesToMove.ToString();
            }
        }

        public override string CustomDescription()
        {
            string text;
            int numCardsInOpponentDiscard = AcolytesHood.GetNumCardsInOpponentDiscard(this.Target);
            text = string.Format(Strings.CARD_ACOLYTES_HOOD_DESCRIPTION, this.CursesToMove, CurseEffect.SingularOrPluralString(this.CursesToMove));
            text += string.Format(Strings.CARD_ACOLYTES_HOOD_DISCARDS, numCardsInOpponentDiscard, CurseEffect.SingularOrPluralString(numCardsInOpponentDiscard));
            return text;
        }

        public override string EffectName()
        {
            return this.Ability.Title;
        }

        public override void Merge(BaseEffect effect)
        {
            // Summing lets a second copy add its count: 1 and 3 give 4 curses per Dark hit.
            this.CursesToMove += (effect as Buff).CursesToMove;
        }

        public override void OnAttackDamageDealt(int damage, DamageType damageType, Unit attacker, Unit defender)
        {
            if (damageType == DamageType.Dark)
            {
                List<AbilityData> cards = new List<AbilityData>();
                // Copying into a separate list first lets cards leave the discard without changing
                // the sequence being walked.
                cards.AddRange(defender.Discard.Cards.Where<AbilityData>(arg => arg.Effect is CurseEffect).ToList());
                int i = 0;
                // At most CursesToMove cards move, in discard order. With 2 to move and 5 curses
                // in the discard, the first two move and their animations start at 0 and 0.3
                // seconds.
                int n = Math.Min(cards.Count, this.CursesToMove);
                while (i < n)
                {
                    defender.Discard.RemoveCard(cards[i]);
                    defender.Deck.AddCard(cards[i]);
                    CoroutineHandler.Instance.StartCoroutine(this.ShowCurseWithDelay(0.3f * i));
                    i++;
                }
                // The deck is shuffled even when no curse was moved.
                defender.Deck.Shuffle();
            }
        }

        private IEnumerator ShowCurseWithDelay(float delay)
        {
            yield return new WaitForSeconds(delay);

            // The card shown is a fresh Curse from the factory, not one of the cards that were
            // moved.
            AbilityData curse = AbilityFactory.AbilityWithName("Curse");
            // When the target has no view, nothing is queued; the cards themselves have already
            // moved.
            if (this.Target.View != null)
            {
                // Each task gets a channel string from a new GUID, so no two tasks share one.
                Timeline.Instance.QueueAction(new AddSingleCardIntoDeckTask(BattleApp.Instance.SettingsButton.gameObject, this.Target.View.gameObject, curse).SetChannel(Guid.NewGuid().ToString()));
            }
        }
    }
}
