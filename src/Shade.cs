/*
 * The CanvasGroup getter reuses the object's group or adds one, so the fades work even if the
 * prefab has none. FadeIn starts catching taps before fading to opaque; FadeOut stops catching
 * them first, so taps pass through while it fades.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Dark backdrop behind a modal; fades in and out, and reports each tap on it through Dismissed.
/// </summary>
public class Shade : MonoBehaviour, IPointerClickHandler {
    private readonly float FADE_DURATION = 0.3f;

    public delegate void OnDismissedHandler();
    public event OnDismissedHandler Dismissed;

    private CanvasGroup CanvasGroup {
        get {
            var group = GetComponent<CanvasGroup>();
            return group != null ? group : gameObject.AddComponent<CanvasGroup>();
        }
    }

    public void SetAlpha0() {
        CanvasGroup.alpha = 0f;
    }

    public void FadeIn() {
        CanvasGroup.blocksRaycasts = true;
        CanvasGroup.DOFade(1f, FADE_DURATION);
    }

    public void FadeOut() {
        CanvasGroup.blocksRaycasts = false;
        CanvasGroup.DOFade(0f, FADE_DURATION);
    }

    public void OnPointerClick(PointerEventData eventData) {
        if (Dismissed != null) {
            Dismissed();
        }
    }
}
