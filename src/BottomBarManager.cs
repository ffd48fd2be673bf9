using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The bar at the bottom of the game screen; by default it holds the deck button, which opens the
/// view of the hero's deck. It can be slid away and have its button disabled.
/// </summary>
public class BottomBarManager : Singleton<BottomBarManager> {
    readonly float DISMISS_DISTANCE = 300f;

    private GameObject _bar;
    private bool _isDisabled;

    public void ShowDefault() {
        if (_bar == null) {
            _bar = new GameObject("BottomBar");
            _bar.Parent(BattleApp.Instance.BottomBarAnchor);
            GameObject deckButton = new GameObject("DeckButton");
            deckButton.Parent(_bar);
            deckButton.AddComponent<Button>().onClick.AddListener(DeckButton_Clicked);
        }
        _bar.SetActive(true);
        _bar.transform.localPosition = Vector3.zero;
    }

    public void AnimateDismiss() {
        if (_bar == null) {
            return;
        }
        GameObject bar = _bar;
        bar.transform.DOMoveY(bar.transform.position.y - DISMISS_DISTANCE, 0.3f).OnComplete(() => bar.SetActive(false));
    }

    /// <summary>
    /// A disabled bar stays in place but its button does nothing.
    /// </summary>
    public void Disable(bool isDisabled) {
        _isDisabled = isDisabled;
    }

    void DeckButton_Clicked() {
        if (_isDisabled) {
            return;
        }
        FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK);
        BattleApp.Instance.BrowseDeckView();
    }
}
