using DG.Tweening;
using UnityEngine;

/// <summary>
/// Makes the card it sits on a choice. Once swiped it waits for the outcome: Reset sends it back to
/// where it rested so it can be chosen again, Finish lays it on the play or skip stack for good.
/// </summary>
public class ChoiceView : MonoBehaviour {
    public bool IsDisabled;

    private int _choice;
    private Vector3 _restPosition;

    public bool CanChoose {
        get {
            return !IsDisabled && _choice == 0;
        }
    }

    private void Awake() {
        _restPosition = transform.position;
    }

    public void Choose(int direction) {
        _choice = direction;
    }

    public void Reset() {
        _choice = 0;
        transform.DOMove(_restPosition, 0.15f);
    }

    /// <summary>
    /// A card nobody swiped (the monster's) goes where the turn's recap put it.
    /// </summary>
    public void Finish() {
        IsDisabled = true;
        AbilityData data = GetComponent<AbilityCard>().Data;
        bool wasPlayed = _choice != 0 ? _choice > 0 : Singleton<Session>.Instance.CurrentRecap.Played.Contains(data);
        CardStack stack = wasPlayed ? BattleApp.Instance.PlayStack : BattleApp.Instance.SkipStack;
        stack.AddCard(gameObject);
    }
}
