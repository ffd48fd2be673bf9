/*
 * The menu's news button shows an exclamation mark while unread items exist, and a debounced click
 * opens a NewsDialog as a modal. When the dialog is dismissed, the marker is refreshed and the
 * handler is detached.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewsWidget : MonoBehaviour
{
    public GameObject Exclamation;
    public Button ShowNewsButton;

    private NewsDialog _newsDialog;

    // Use this for initialization
    void Start()
    {
        ShowNewsButton.onClick.AddListener(() =>
        {
            Singleton<DebounceHelper>.Instance.Debounce("NewsWidget", () =>
            {
                _newsDialog = Prefab<NewsDialog>.CreatePrefab(Sprites.PREFAB_UI_PATH);
                Ui.MoveToModal(_newsDialog.gameObject, 0);
                _newsDialog.gameObject.transform.localPosition = Vector3.zero;
                _newsDialog.Dismissed += _newsDialog_Dismissed;
            });
        });

        Sync();
    }

    private void _newsDialog_Dismissed()
    {
        Sync();
        // Detached so the dismissed dialog no longer calls back into this widget.
        _newsDialog.Dismissed -= _newsDialog_Dismissed;
        _newsDialog = null;
    }

    public void Sync()
    {
        Exclamation.gameObject.SetActive(Newsfeed.UnreadItemsAvailable);
    }
}
