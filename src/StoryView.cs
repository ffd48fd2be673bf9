using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Full-screen story page with a title and verse; tapping continue raises Continued and the
/// listener decides when to Dismiss.
/// </summary>
public class StoryView : MonoBehaviour {
    public Text Title;
    public Text Story;
    public Button ContinueButton;
    public Text ContinueText;

    public delegate void OnContinuedHandler();
    public event OnContinuedHandler Continued;

    private void Start() {
        ContinueButton.onClick.AddListener(() => {
            Singleton<DebounceHelper>.Instance.Debounce("story_continue", () => {
                FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK);
                if (Continued != null) {
                    Continued();
                }
            });
        });
    }

    public static StoryView Show(string title, string story) {
        var view = Prefab<StoryView>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        view.Title.text = title;
        view.Story.text = story;
        view.ContinueText.text = Strings.TAP_TO_CONTINUE;
        return view;
    }

    public void Dismiss() {
        Destroy(gameObject);
    }
}
