using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// End of a failed run: the defeat message, the run's score with its breakdown, and the way back
/// to the main menu.
/// </summary>
public class DefeatScreen : MonoBehaviour {
    public Text Title;
    public Text Message;
    public Text GemsEarned;
    public ScoreBreakdown Breakdown;
    public Button MainMenuButton;

    private void Start() {
        Title.text = Strings.DEFEAT;
        Message.text = Strings.YOU_HAVE_BEEN_DEFEATED;
        GemsEarned.text = string.Format(Strings.GEMS_EARNED, Stats.GemsEarned());

        MainMenuButton.onClick.AddListener(() => {
            Singleton<DebounceHelper>.Instance.Debounce("defeat_main_menu", () => {
                FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK);
                Timeline.Instance.QueueAction(new NavigateToSceneTask(Scenes.MAIN_MENU));
            });
        });
    }

    public static DefeatScreen Show() {
        var view = Prefab<DefeatScreen>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        Ui.MoveToModal(view.gameObject);
        view.transform.localPosition = Vector3.zero;
        return view;
    }
}
