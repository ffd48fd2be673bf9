/*
 * Sets up the main menu when its scene loads. Awake shows build info from a bundled cloud build
 * manifest if one exists, loads and upgrades persisted player data, loads game data, starts the
 * intro music, wires the settings button and asks the platform to authenticate the local user.
 * Start then resets the session, requests achievements and subscribes for their arrival, reports a
 * saved daily score and refreshes the news feed before syncing the news widget. The achievements
 * handler unsubscribes itself after its first delivery and again in OnDestroy.
 */
using UnityEngine;
using System;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine.UI;
using Fabric.Crashlytics;
using System.Collections;
using System.Collections.Generic;
using Fabric.Answers;

public class MainMenuScene : MonoBehaviour
{
    public GameObject Root;
    public Text BuildInfo;
    public Button SettingsButton;
    public NewsWidget NewsWidget;

    public static MainMenuScene Instance;

    void Awake()
    {
        // Each new menu overwrites the static reference; an existing instance is not checked for.
        Instance = this;
        TextAsset targetFile = (TextAsset)Resources.Load("UnityCloudBuildManifest.json");
        // Resources.Load gives null when no matching asset is in a Resources folder, and the build
        // info text is then left as it is.
        if (targetFile == null)
        {
            Debug.Log("no cloud manifest found");
        }
        else
        {
            Debug.Log("cloud manifest found");
            UnityCloudBuildManifest manifest = JsonUtility.FromJson<UnityCloudBuildManifest>(targetFile.text);
            Debug.Log("commit id = " + manifest.scmCommitId);
            // Reads, for example, "build #12 - build id: abc123".
            BuildInfo.text = "build #" + manifest.buildNumber + " - build id: " + manifest.scmCommitId;
        }

        SocialManager.Instance.CurrentConfig = new Config.Android();

        Dictionary<string, object> attributes = new Dictionary<string, object>();
        attributes.Add("level", "forest");
        attributes.Add("hero", "greybeard");
        attributes.Add("hero_level", 5.ToString());
        Answers.LogCustom("testEvent", attributes);

        // A load or save failure is reported to Crashlytics and swallowed so the menu still comes
        // up, possibly with partially loaded data; the save file is first copied aside, so later
        // saves do not write over the progress it holds.
        try
        {
            PersistentData.Instance.Load();
            // When the loaded data reports no demon mode data, it is created and saved at once,
            // before the unlock art step below.
            if (!PersistentData.Instance.HasDemonUpdate)
            {
                Debug.LogError("demon mode data doesn't exist; creating it");
                PersistentData.Instance.CreateDemonModeDataFirstTime();
                PersistentData.Instance.Save();
            }
            // Called on every launch and followed by a save, so anything it adds is written back
            // straight away.
            PersistentData.Instance.BuildInitialUnlockArtIfNecessary();
            PersistentData.Instance.Save();

        }
        catch (System.Exception e)
        {
            Debug.LogError("TODO data failure!");
            Crashlytics.RecordCustomException(e.Message, e.Source, e.StackTrace);
            string saveFile = Application.persistentDataPath + "/persistentData.sav";
            if (System.IO.File.Exists(saveFile))
            {
                // The true argument lets this copy replace any earlier unreadable copy.
                System.IO.File.Copy(saveFile, saveFile + ".unreadable", true);
            }
            // Each hero's own art stays choosable.
            PersistentData.Instance.BuildInitialUnlockArtIfNecessary();
        }

        // Runs whether or not persisted data loaded, since the catch block above does not return.
        GameData.Instance.LoadData();

        // The intro song is started only when no clip is assigned yet, so a clip already set up is
        // left alone; it plays once rather than looping.
        if (SoundManager.Instance.MusicSource.clip == null)
        {
            SoundManager.Instance.MusicSource.clip = Resources.Load<AudioClip>(Sounds.INTRO_SONG);
            SoundManager.Instance.MusicSource.loop = false;
            SoundManager.Instance.MusicSource.Play();
        }

        // Settings opens with the current persisted toggles, and the quit button is hidden on this
        // screen.
        SettingsButton.onClick.AddListener(() =>
        {
            SettingsView.Show(new SettingsView.SettingsProps
            {
                IsMusicEnabled = PersistentData.Instance.IsMusicEnabled,
                IsSoundEnabled = PersistentData.Instance.IsSoundEnabled,
                IsAmbientEnabled = PersistentData.Instance.IsAmbientEnabled,
                ShouldShowQuitButton = false
            });
        });

        // The result comes back through Authenticated.
        Social.localUser.Authenticate(Authenticated);
    }

    void Authenticated(bool success)
    {
        // On failure only the log line runs; the stored user name is left unchanged.
        if (success)
        {
            PersistentData.Instance.UserName = Social.localUser.userName;

        }
        Debug.Log("authenticated : " + success);
    }

    void Start()
    {
        // Clears session state before any of the calls below.
        Session.Instance.Reset();

        SocialManager.Instance.CurrentSocial.LoadAchievements();
        SocialManager.Instance.CurrentSocial.AchievementedLoaded += CurrentSocial_AchievementedLoaded;

        DailyScores.ReportSavedScore();

        // Waits for the feed refresh so the widget's unread marker reflects the fresh items.
        StartCoroutine(StartRefresh());
    }

    public IEnumerator StartRefresh()
    {
        yield return Newsfeed.StartRefresh();
        NewsWidget.Sync();
    }

    private void Update()
    {
    }

    private void OnDestroy()
    {
        // Removing a handler that is no longer attached has no effect, so this is harmless after
        // the handler has removed itself.
        SocialManager.Instance.CurrentSocial.AchievementedLoaded -= CurrentSocial_AchievementedLoaded;
    }

    void CurrentSocial_AchievementedLoaded(IAchievement[] achievements)
    {
        // Removed first so the sync below runs once for this subscription even if the event fires
        // again.
        SocialManager.Instance.CurrentSocial.AchievementedLoaded -= CurrentSocial_AchievementedLoaded;

        LogView.Instance.LogMessage("mainViewScene.achievementsLoaded()");
        PersistentData.Instance.SyncDifficultyLevelWithAchievements(achievements);
    }
}
