using DG.Tweening;
using UnityEngine;

/// <summary>
/// Base of the card views on the table: shows its face or its back, and flips over from one to the
/// other.
/// </summary>
public class CardView : MonoBehaviour {
    public delegate void OnFlipAnimationCompleted(CardView view);
    public event OnFlipAnimationCompleted FlippedAnimationCompleted;

    public virtual void ShowCardFace(bool shouldShowCardFace) {
    }

    public void ShowBack() {
        ShowCardFace(false);
    }

    /// <summary>
    /// The card narrows to nothing, turns its face up and widens again; listeners hear of it once
    /// it is back to full width.
    /// </summary>
    public void Flip() {
        Vector3 scale = transform.localScale;
        transform.DOScale(new Vector3(0f, scale.y, scale.z), 0.15f).OnComplete(() => {
            ShowCardFace(true);
            transform.DOScale(scale, 0.15f).OnComplete(() => {
                if (FlippedAnimationCompleted != null) {
                    FlippedAnimationCompleted(this);
                }
            });
        });
    }

    public void MoveToPosition(GameObject target) {
        transform.position = target.transform.position;
    }
}
