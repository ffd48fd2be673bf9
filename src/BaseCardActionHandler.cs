using DG.Tweening;
using UnityEngine;

/// <summary>
/// Moves a selected card into an action dialog's anchor, and back to where it came from once the
/// dialog's action is taken or canceled.
/// </summary>
public abstract class BaseCardActionHandler<TDialog, TCard> where TDialog : MonoBehaviour where TCard : MonoBehaviour {
    private readonly float MOVE_DURATION = 0.3f;

    public TDialog ActionDialog;
    protected TCard _selectedCard;

    private Transform _originalParent;
    private Vector3 _originalPosition;
    private int _originalSiblingIndex;

    public delegate void OnActionTakenHandler();
    public event OnActionTakenHandler ActionTaken;

    public delegate void OnCanceledHandler();
    public event OnCanceledHandler Canceled;

    protected abstract GameObject CardAnchor { get; }

    protected abstract TDialog CreateAndBindDialog();

    protected abstract void SetUpActionAndCanceledHandlers();

    /// <summary>
    /// The card is placed at anchorIndex among the anchor's children; position and parent are where
    /// it returns to.
    /// </summary>
    public void Select(TCard card, int anchorIndex, Vector3 originalPosition, GameObject originalParent) {
        _selectedCard = card;
        _originalPosition = originalPosition;
        _originalParent = originalParent != null ? originalParent.transform : card.transform.parent;
        _originalSiblingIndex = card.transform.GetSiblingIndex();

        ActionDialog = CreateAndBindDialog();
        SetUpActionAndCanceledHandlers();

        card.transform.SetParent(CardAnchor.transform, true);
        card.transform.SetSiblingIndex(anchorIndex);
        card.transform.DOLocalMove(Vector3.zero, MOVE_DURATION);
    }

    protected virtual void OnAction() {
        ReturnCard();
        if (ActionTaken != null) {
            ActionTaken();
        }
    }

    protected virtual void OnCanceled() {
        ReturnCard();
        if (Canceled != null) {
            Canceled();
        }
    }

    protected virtual void ReturnCard() {
        if (_selectedCard == null) {
            return;
        }

        _selectedCard.transform.SetParent(_originalParent, true);
        _selectedCard.transform.SetSiblingIndex(_originalSiblingIndex);
        _selectedCard.transform.DOMove(_originalPosition, MOVE_DURATION);
    }
}
