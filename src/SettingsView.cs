/*
 * Show creates the view from the UI prefab, stores the caller's SettingsProps and centres it on
 * top of the modal layer. Start reads those props, so they must be set before it runs, as Show
 * does right after creating the view. Each audio switch flips its prop, copies it into
 * PersistentData and applies it to the running audio; Changed then clicks, saves and relabels
 * through Sync. Awake hands the view to its DebugTrigger, whose call to ShowDebug reveals the
 * tutorial reset controls that Start hides.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Settings modal: music, sound and ambience switches kept in PersistentData, the quit button in
/// the game scene, and debug settings revealed by the DebugTrigger.
/// </summary>
public class SettingsView : MonoBehaviour {
    /// <summary>
    /// The view reads and changes this object in place, so the instance the caller passed to Show
    /// ends up holding the switched values.
    /// </summary>
    public class SettingsProps {
        public bool IsMusicEnabled;
        public bool IsSoundEnabled;
        public bool IsAmbientEnabled;
        public bool ShouldShowQuitButton;
    }

    public Text Title;
    public Button MusicSwitch;
    public Text MusicText;
    public Button SoundSwitch;
    public Text SoundText;
    public Button AmbientSwitch;
    public Text AmbientText;
    public Button QuitButton;
    public Text QuitText;
    public Button CloseButton;
    public DebugTrigger DebugTrigger;
    public Button ResetTutorialButton;
    public Text ResetTutorialText;

    private SettingsProps _props;

    private void Awake() {
        // Set in Awake, before any Start, so the trigger already has its view when it needs to
        // call ShowDebug.
        DebugTrigger.SettingsView = this;
    }

    private void Start() {
        Title.text = Strings.SETTINGS_TITLE;
        QuitText.text = Strings.SETTINGS_QUIT_GAME;
        ResetTutorialText.text = Strings.SETTINGS_RESET_TUTORIAL;
        QuitButton.gameObject.SetActive(_props.ShouldShowQuitButton);
        QuitText.gameObject.SetActive(_props.ShouldShowQuitButton);
        // Debug controls start hidden and only ShowDebug shows them again, so a ShowDebug call
        // made before Start would be undone here.
        ResetTutorialButton.gameObject.SetActive(false);
        ResetTutorialText.gameObject.SetActive(false);
        // The labels are written once here; after that they change only through Changed, after a
        // switch is tapped.
        Sync();

        MusicSwitch.onClick.AddListener(() => {
            _props.IsMusicEnabled = !_props.IsMusicEnabled;
            PersistentData.Instance.IsMusicEnabled = _props.IsMusicEnabled;
            FmodUtil.EnableMusic(_props.IsMusicEnabled);
            Changed();
        });

        SoundSwitch.onClick.AddListener(() => {
            _props.IsSoundEnabled = !_props.IsSoundEnabled;
            PersistentData.Instance.IsSoundEnabled = _props.IsSoundEnabled;
            FmodUtil.EnableSound(_props.IsSoundEnabled);
            Changed();
        });

        AmbientSwitch.onClick.AddListener(() => {
            _props.IsAmbientEnabled = !_props.IsAmbientEnabled;
            PersistentData.Instance.IsAmbientEnabled = _props.IsAmbientEnabled;
            // The tavern ambience only exists in the game scene.
            if (BattleApp.Instance != null) {
                if (_props.IsAmbientEnabled) {
                    BattleApp.Instance.TavernAmbience.start();
                } else {
                    BattleApp.Instance.TavernAmbience.stop(FMOD.Studio.STOP_MODE.ALLOWFADEOUT);
                }
            }
            Changed();
        });

        QuitButton.onClick.AddListener(() => {
            FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK);
            // Quitting abandons the journey (a daily run reports 0); dropping the pending tasks
            // lets the menu load at once.
            Session.Instance.Erase(true);
            Timeline.Instance.Reset();
            Timeline.Instance.QueueAction(new NavigateToSceneTask(Scenes.MAIN_MENU));
        });

        CloseButton.onClick.AddListener(() => {
            FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK);
            // Closing only destroys the view; every toggle was already saved when it was tapped.
            Destroy(gameObject);
        });

        ResetTutorialButton.onClick.AddListener(() => {
            PersistentData.Instance.IsTutorialFinished = false;
            PersistentData.Instance.CompletedTutorials.Clear();
            // Saved at once, so the cleared tutorial progress is on disk even if nothing else
            // saves later.
            PersistentData.Instance.Save();
            Ui.ShowToast(Strings.SETTINGS_TUTORIAL_RESET_TEXT);
        });
    }

    /// <summary>
    /// This is the shared tail of the three switches: each toggle saves to disk immediately rather
    /// than when the view closes.
    /// </summary>
    private void Changed() {
        FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK);
        PersistentData.Instance.Save();
        Sync();
    }

    private void Sync() {
        // Example: with IsMusicEnabled false, the label reads the music title followed by ": OFF".
        MusicText.text = Strings.SETTINGS_MUSIC + ": " + (_props.IsMusicEnabled ? "ON" : "OFF");
        SoundText.text = Strings.SETTINGS_SOUND + ": " + (_props.IsSoundEnabled ? "ON" : "OFF");
        AmbientText.text = Strings.SETTINGS_CROWD_CHATTER + ": " + (_props.IsAmbientEnabled ? "ON" : "OFF");
    }

    public static SettingsView Show(SettingsProps props) {
        var view = Prefab<SettingsView>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        view._props = props;
        Ui.MoveToModal(view.gameObject);
        // Zeroed after the move to the modal layer, so the view sits at the centre of that layer.
        view.transform.localPosition = Vector3.zero;
        view.transform.SetAsLastSibling();
        return view;
    }

    public void ShowDebug() {
        ResetTutorialButton.gameObject.SetActive(true);
        ResetTutorialText.gameObject.SetActive(true);
    }
}
