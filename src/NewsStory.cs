/*
 * Fills one news entry from a NewsItem: title, a date with the month name, body text, and an
 * optional call-to-action button that opens the item's link.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewsStory : MonoBehaviour
{
    public Text Title;
    public Text Date;
    public Text Body;
    public Button CallToActionButton;
    public Text CallToActionText;

    private Newsfeed.NewsItem _data;

    public void Attach(Newsfeed.NewsItem data)
    {
        _data = data;
        Sync();
    }

    private void Sync()
    {
        Title.text = _data.Title;
        Date.text = _data.Date.ToString("MMMM dd yyyy");
        // Literal backslash-n sequences become real line breaks, and a trailing newline is added.
        Body.text = _data.Body.Replace("\\n", "\n") + "\n";


        // The button shows only when both its text and its link are non-empty; otherwise it is
        // hidden.
        if (!string.IsNullOrEmpty(_data.CallToActionText) && !string.IsNullOrEmpty(_data.CallToActionLink))
        {
            CallToActionText.text = _data.CallToActionText;

            CallToActionButton.onClick.AddListener(() =>
            {
                FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK);

                Application.OpenURL(_data.CallToActionLink);
            });
        }
        else
        {
            CallToActionButton.gameObject.SetActive(false);
        }
    }
}
