using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// A pile of the turn's finished cards: each is laid over the pile's spot, and only the top one
/// stays shown.
/// </summary>
public class CardStack : MonoBehaviour {
    private List<GameObject> _cards = new List<GameObject>();

    public void AddCard(GameObject card) {
        if (_cards.Count > 0) {
            _cards[_cards.Count - 1].SetActive(false);
        }
        _cards.Add(card);

        card.transform.DOMove(new Vector3(transform.position.x, transform.position.y, card.GetZ()), 0.3f * Timeline.Instance.AnimationMultiplier);
    }

    public void EmptyStack() {
        foreach (GameObject card in _cards) {
            Destroy(card);
        }
        _cards.Clear();
    }
}
