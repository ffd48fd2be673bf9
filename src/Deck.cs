using System;
using System.Collections.Generic;

/// <summary>
/// An ordered pile of cards; the top card is at index 0. Shuffling uses the session's random
/// source, so seeded (daily) runs shuffle the same way.
/// </summary>
[Serializable]
public class Deck<T> {
    public List<T> Cards = new List<T>();

    public delegate void OnCardAddedHandler(T card);

    [field: NonSerialized]
    public event OnCardAddedHandler CardAdded;

    public int TotalCount {
        get {
            return Cards.Count;
        }
    }

    public void AddCard(T card) {
        Cards.Add(card);
        NotifyCardAdded(card);
    }

    public void InsertCard(int index, T card) {
        Cards.Insert(index, card);
        NotifyCardAdded(card);
    }

    /// <summary>
    /// Moves a whole pile in without raising CardAdded, as when piles are merged back together.
    /// </summary>
    public void AddCards(List<T> cards) {
        Cards.AddRange(cards);
    }

    public void RemoveCard(T card) {
        Cards.Remove(card);
    }

    /// <summary>
    /// Takes the top card; an empty deck throws.
    /// </summary>
    public T DrawCard() {
        var card = Cards[0];
        Cards.RemoveAt(0);
        return card;
    }

    public void Empty() {
        Cards.Clear();
    }

    public void Shuffle() {
        Cards.Shuffle(Singleton<Session>.Instance.Rng);
    }

    void NotifyCardAdded(T card) {
        if (CardAdded != null) {
            CardAdded(card);
        }
    }
}
