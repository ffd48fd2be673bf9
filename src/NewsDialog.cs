/*
 * A modal list of news stories. Start hooks the close button and runs a coroutine that waits for
 * the feed to refresh, builds one story view per item, sizes the content to fit and marks the feed
 * as read. Dismiss hides the dialog and raises Dismissed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class NewsDialog : MonoBehaviour
{
    public Transform LatestNewsTitleBanner;
    public Transform ContentRoot;
    public VerticalLayoutGroup ContentLayout;
    public Button CloseButton;

    private List<NewsStory> _newsStoryViews = new List<NewsStory>();

    public delegate void OnDismissedHandler();
    public event OnDismissedHandler Dismissed;

    void Start()
    {
        CloseButton.onClick.AddListener(() =>
        {
            Dismiss();
        });

        ShowNews();
    }

    public void ShowNews()
    {
        StartCoroutine(StartShowNews());
    }

    IEnumerator StartShowNews()
    {
        yield return Newsfeed.StartRefresh();

        foreach (Newsfeed.NewsItem item in Newsfeed.Items)
        {
            NewsStory view = Prefab<NewsStory>.CreatePrefab(Sprites.PREFAB_UI_PATH);
            view.Attach(item);
            view.gameObject.transform.SetParent(ContentLayout.gameObject.transform); 
            // Each story is added at zero width and only returns to full scale after the whole
            // layout has been rebuilt below.
            view.gameObject.transform.localScale = new Vector3(0, 1, 1);
            LayoutRebuilder.ForceRebuildLayoutImmediate(view.gameObject.GetComponent<RectTransform>());
            _newsStoryViews.Add(view);
        }

        // Rebuilding the container sets ContentLayout.preferredHeight for all stories before it is
        // read.
        LayoutRebuilder.ForceRebuildLayoutImmediate(ContentLayout.gameObject.GetComponent<RectTransform>());

        _newsStoryViews.ForEach((NewsStory story) =>
        {
            story.gameObject.transform.localScale = new Vector3(1, 1, 1);
        });

        float ROUGH_Y_ADJUSTMENT = 300.0f;
        Vector2 size = ContentRoot.gameObject.GetComponent<RectTransform>().sizeDelta;
        // Content height is the stories' height plus a fixed 300; a preferred height of 1200 gives
        // 1500.
        ContentRoot.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(size.x, ContentLayout.preferredHeight + ROUGH_Y_ADJUSTMENT);
        ContentRoot.transform.localPosition = Vector3.zero;

        // Marked as read only after rendering, so closing before then leaves the items unread.
        Newsfeed.MarkAsRead();
    }

    public void Dismiss()
    {
        FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK);

        // Deactivated rather than destroyed, and listeners are told afterwards.
        gameObject.SetActive(false);

        if (Dismissed != null)
        {
            Dismissed();
        }
    }
}
