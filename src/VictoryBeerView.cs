using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The reward after the victory story: the beer, the run's score with its breakdown, and the toast
/// that returns to the main menu.
/// </summary>
public class VictoryBeerView : MonoBehaviour {
    public Text Title;
    public Text Message;
    public Text GemsEarned;
    public ScoreBreakdown Breakdown;
    public Button CheersButton;
    public Text CheersText;

    private void Start() {
        Title.text = Strings.YOU_DESERVE_NUKE_BEER;
        Message.text = Strings.NUKA_BEER;
        GemsEarned.text = string.Format(Strings.GEMS_EARNED, Stats.GemsEarned());
        CheersText.text = Strings.CHEERS_BUTTON;
        FMODUnity.RuntimeManager.PlayOneShot(Sounds.BATTLE_VICTORY);

        CheersButton.onClick.AddListener(() => {
            Singleton<DebounceHelper>.Instance.Debounce("victory_cheers", () => {
                FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK);
                Timeline.Instance.QueueAction(new NavigateToSceneTask(Scenes.MAIN_MENU));
            });
        });
    }

    public static VictoryBeerView Show() {
        var view = Prefab<VictoryBeerView>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        Ui.MoveToModal(view.gameObject);
        view.transform.localPosition = Vector3.zero;
        return view;
    }
}
