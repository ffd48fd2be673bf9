using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part for the game: builds the two scenes' root objects, runs frames on the virtual
/// clock until the game is idle, hands taps, swipes and keys to the game, and prints the screen.
/// </summary>
public static class GamePlayer {
    public static readonly float FRAME = 1f / 30f;
    public static readonly int IDLE_FRAME_CAP = 3000;
    public static readonly int STALLED_FRAMES = 30;

    /// <summary>
    /// Starts the game afresh at the main menu.
    /// </summary>
    public static void Start() {
        Engine.Reset();
        Timeline.Instance.Reset();
        Engine.SceneBuilder = BuildScene;
        SceneManager.LoadScene(Scenes.MAIN_MENU);
        RunUntilIdle();
    }

    /// <summary>
    /// The root objects that each scene's code expects to find.
    /// </summary>
    public static void BuildScene(string scene) {
        var camera = new GameObject("Main Camera").AddComponent<Camera>();
        camera.orthographicSize = 1000f;
        if (scene == Scenes.MAIN_MENU) {
            BuildMainMenu();
        } else if (scene == Scenes.GAME_SCENE) {
            BuildGameScene();
        }
    }

    private static void BuildLayers(Transform parent, params string[] names) {
        foreach (var name in names) {
            new GameObject(name).transform.SetParent(parent, false);
        }
    }

    private static void BuildMainMenu() {
        new GameObject("EventSystem").AddComponent<EventSystem>();
        var layers = new GameObject("layers");
        BuildLayers(layers.transform, "layer_background", "layer_foreground", "layer_close", "layer_overlay");
        var scene = new GameObject("MainMenuScene").AddComponent<MainMenuScene>();
        var root = scene.Root;
        new GameObject("table").transform.SetParent(root.transform, false);
        scene.NewsWidget.Exclamation.AddComponent<Text>().text = "!";
        scene.BuildInfo.gameObject.name = "build_info";
        scene.BuildInfo.transform.SetParent(root.transform, false);
        new GameObject(GemCounter.GAMEOBJECT_NAME).AddComponent<GemCounter>().transform.SetParent(root.transform, false);
        new GameObject("MainMenu").AddComponent<MainMenu>().transform.SetParent(root.transform, false);
        var scores = new GameObject(ScoresView.GAMEOBJECT_NAME).AddComponent<ScoresView>();
        if (ScoresView.GAMEOBJECT_NAME != "#scores") {
            new GameObject("#scores");
        }
        var logo = new GameObject("LogoAnimationListener");
        logo.AddComponent<Spine.Unity.SkeletonGraphic>();
        logo.AddComponent<LogoAnimationListener>();
    }

    private static void BuildGameScene() {
        new GameObject("EventSystem").AddComponent<EventSystem>();
        new GameObject(GemCounter.GAMEOBJECT_NAME).AddComponent<GemCounter>();
        new GameObject(LevelUpSticker.GAMEOBJECT_NAME).AddComponent<LevelUpSticker>();
        var app = new GameObject("BattleApp").AddComponent<BattleApp>();
        app.LayerBackground.name = "layer_background";
        app.LayerForeground.name = "layer_foreground";
        app.LayerClose.name = "layer_close";
        app.LayerModal.name = "layer_overlay";
        // The table's layers; the modal one stays out, as the defeat's table sweep must leave it.
        foreach (var layer in new[] { app.LayerBackground, app.LayerForeground, app.LayerClose }) {
            layer.transform.SetParent(app.LayerRoot.transform, false);
        }
        app.SettingsButton.onClick.AddListener(app.ShowSettings);
        app.DebugConsole.SetActive(false);
        app.DebugConsole.AddComponent<TimelineLogProvider>();
        app.DebugConsole.AddComponent<DebugConsole>();
        app.Stacktrace.transform.SetParent(app.DebugConsole.transform, false);
    }

    /// <summary>
    /// Runs frames until nothing is pending (or the cap is reached); returns the frames run. Tasks
    /// queued on the Timeline count as pending until, for a second with nothing else moving, none
    /// of them could start: then the task playing waits for the player.
    /// </summary>
    public static int RunUntilIdle() {
        int frames = 0;
        int stalled = 0;
        do {
            Engine.Frame(FRAME);
            frames++;
            stalled = Engine.IsBusy || Timeline.Instance.IsIdle ? 0 : stalled + 1;
        } while ((frames < 3 || Engine.IsBusy || (!Timeline.Instance.IsIdle && stalled < STALLED_FRAMES)) && frames < IDLE_FRAME_CAP);
        return frames;
    }

    public static void Wait(float seconds) {
        for (float t = 0; t < seconds; t += FRAME) {
            Engine.Frame(FRAME);
        }
        RunUntilIdle();
    }

    public static bool Tap(string name) {
        var go = Engine.Find(name);
        if (go == null) {
            return false;
        }
        Engine.Tap(go);
        RunUntilIdle();
        return true;
    }

    public static bool Swipe(string name, bool right) {
        var go = Engine.Find(name);
        if (go == null) {
            return false;
        }
        Engine.Swipe(go, right);
        RunUntilIdle();
        return true;
    }

    public static void Key(KeyCode key) {
        Engine.PressKey(key);
        RunUntilIdle();
    }

    /// <summary>
    /// Unity renders rich-text tags (colour, bold) rather than showing them.
    /// </summary>
    private static readonly System.Text.RegularExpressions.Regex RichTextTag = new System.Text.RegularExpressions.Regex("</?(b|i|color|size)(=[^>]*)?>");

    /// <summary>
    /// Each active object that shows text as "name: text", then what can be tapped and swiped.
    /// </summary>
    public static string Screen() {
        var text = new StringBuilder();
        var tappable = new List<string>();
        var swipeable = new List<string>();
        foreach (var go in Engine.AllObjects()) {
            var label = go.GetComponent<Text>();
            if (label != null && label.enabled && !string.IsNullOrEmpty(label.text)) {
                text.AppendLine(go.name + ": " + RichTextTag.Replace(label.text, "").Replace("\n", " / "));
            }
            if (Engine.CanTap(go)) {
                tappable.Add(go.name);
            }
            if (Engine.CanSwipe(go)) {
                swipeable.Add(go.name);
            }
        }
        text.AppendLine("[tap] " + string.Join(", ", tappable.Distinct()));
        text.AppendLine("[swipe] " + string.Join(", ", swipeable.Distinct()));
        return text.ToString();
    }
}
