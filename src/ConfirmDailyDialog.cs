/*
 * Confirmation dialog for the daily challenge. Start builds a preview of the day's hero under
 * UnitAnchor, applies the selected alternate art and wires debounced Confirm and Cancel buttons.
 * It then subscribes to scoreboard fetches before requesting a refresh. Sync fills the time
 * remaining, difficulty badge and mod icons, and SyncScoreboard runs again on every fetch. Confirm
 * writes the daily run settings into the Session and queues the switch to the game scene; both
 * exits go through Dismiss, which unsubscribes and destroys the dialog after its exit tweens.
 */
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class ConfirmDailyDialog : MonoBehaviour
{
  public UnityEngine.UI.Image[] DailyModIcons = new Image[3];

  public Shade Shade;
  public GameObject CardAnchor;
  public Button ConfirmButton;
  public Button CancelButton;
  public Text TimeRemaining;
  public Text OneTimeWarning;

  public GameObject ScoreRoot;
  public DailyChallengeScoreRow[] ScoreRows;

  public Image ModifierHeader;
  public Transform ModRowRoot;
  public Transform DemonBadgeAnchor;
  public Transform UnitAnchor;
  public GameObject NoScoresText;

  // prefab data that needs to be bound
  public UnitView SelectedHero;

  private bool _heroArtUpdateRequired;

  private DailyScoreboard.OnFetchedHandler fetchedHandler;

  /*****************************************************************************
   * Monobehavior
   ****************************************************************************/
  void Awake()
  {
    // Clearing the placeholder leaves the anchor empty, which is the condition Sync uses to spawn
    // the real badge.
    if (DemonBadgeAnchor.transform.childCount > 0)
    {
      // Destroy prefab badge placeholder
      DestroyImmediate(DemonBadgeAnchor.transform.GetChild(0).gameObject);
    }
  }

  void Start()
  {
    Shade.FadeIn();

    var heroClass = DailyChallengeUtil.GetDailyHeroClass(0);

    SelectedHero = Ui.ShowUnit(HeroFactory.CreateHero(heroClass));
    SelectedHero.gameObject.transform.SetParent(UnitAnchor);
    SelectedHero.gameObject.transform.localPosition = Vector3.zero;
    GameObject.DestroyImmediate(SelectedHero.gameObject.GetComponent<DepthDependentShadow>());

    SelectedHero.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);

    // Art is applied immediately and, when an alternate index is set, once more on the first
    // Update.
    _heroArtUpdateRequired = Singleton<DailyChallengeManager>.Instance.AltHeroIndex > 0;

    // Changes daily challenge hero to match preview
    UpdateHeroArt();

    ConfirmButton.onClick.AddListener(() =>
    {
      Singleton<DebounceHelper>.Instance
          .Debounce("confirm_daily_continue", () =>
          {
            // The manager's alternate index is copied into the Session before Confirm so the run
            // uses the previewed art.
            Singleton<Session>.Instance.AltHeroIndex = Singleton<DailyChallengeManager>.Instance.AltHeroIndex;
            Confirm();
          });
    });

    CancelButton.onClick.AddListener(() =>
    {
      Singleton<DebounceHelper>.Instance
          .Debounce("confirm_daily_cancel", () =>
          {
            GemOverlayView.Show(-1);
            Cancel();
          });
    });

    // Kept in a field so Dismiss can remove the exact same delegate instance from the static
    // Fetched event.
    fetchedHandler = () => SyncScoreboard();

    DailyScoreboard.Fetched += fetchedHandler;
    DailyScoreboard.Refresh();
    // Sync renders the scores already held by the Session; each later Fetched event re-renders
    // them.
    Sync();
  }

  void SyncScoreboard()
  {
    DailyScore.DailyData[] data = Session.Instance.DailyScoreboard?.Scores;
    int numResults = 0;
    // A null array, or a single entry scored -1, means no usable results; numResults stays 0, so
    // the loop below hides every row.
    if (data == null || (data.Length == 1 && data[0].Score == -1))
    {
      // Loading or empty data
      NoScoresText.SetActive(true);
      ScoreRoot.SetActive(false);
      ScoreRows.ToList().ForEach((row) => row.gameObject.SetActive(false));
    }
    else
    {
      numResults = data.Length;
      ScoreRoot.SetActive(true);
      NoScoresText.SetActive(false);
    }

    // Rows beyond the data count are hidden and results beyond the row count are not shown; for
    // example, 5 scores and 3 rows binds only the first 3.
    for (int i = 0; i < ScoreRows.Length; i++)
    {
      var row = ScoreRows[i];
      if (i < numResults)
      {
        row.Bind(data[i]);
        row.gameObject.SetActive(true);
      }
      else
      {
        // Clear row
        row.gameObject.SetActive(false);
      }
    }
  }

  void Sync()
  {
    TimeRemaining.text = DailyChallengeUtil.GetFormattedTimeRemaining();

    OneTimeWarning.gameObject.SetActive(DailyChallengeUtil.GetMyScore() != -1);

    if (DemonBadgeAnchor.transform.childCount == 0)
    {
      // Badge levels are one above the manager's difficulty, so difficulty 0 shows the level 1
      // badge.
      var badge = DemonBadge.DemonBadgeByLevel(Singleton<DailyChallengeManager>.Instance.Difficulty + 1);
      badge.gameObject.transform.SetParent(DemonBadgeAnchor);
      badge.gameObject.transform.localPosition = Vector3.zero;
    }

    // Icons are filled by index, one per mod, from the sprite named by each mod's IconName.
    for(int i = 0; i < Singleton<DailyChallengeManager>.Instance.Mods.Length; i++)
    {
      DailyModIcons[i].sprite = UnityEngine.Resources.Load<Sprite>(Singleton<DailyChallengeManager>.Instance.Mods[i].IconName);
    }

    SyncScoreboard();
  }

  void Update()
  {
    if (_heroArtUpdateRequired)
    {
      _heroArtUpdateRequired = false;
      UpdateHeroArt();
    }
  }

  void UpdateHeroArt()
  {
    // The sprite path is the class name plus the alternate index when it is non-zero, so index 2
    // loads CHARACTER_UI_PATH + class + "2" and index 0 loads the bare class name.
    var portraitName = Sprites.CHARACTER_UI_PATH + ((Hero)SelectedHero.Data).HeroClass.ToString();
    if (Singleton<DailyChallengeManager>.Instance.AltHeroIndex != 0)
    {
      portraitName += Singleton<DailyChallengeManager>.Instance.AltHeroIndex;
    }

    SelectedHero.Name.text = ((Hero)SelectedHero.Data).GetAlternateName(Singleton<DailyChallengeManager>.Instance.AltHeroIndex);
    SelectedHero.Portrait.sprite = UnityEngine.Resources.Load<Sprite>(portraitName);
    SelectedHero.Portrait.color = new UnityEngine.Color(1f, 1f, 1f, 1f);
    ConfirmButton.gameObject.SetActive(true);
  }

  /*****************************************************************************
   * Methods
   ****************************************************************************/
  void Cancel()
  {
    Dismiss();
  }

  void Confirm()
  {
    Timeline.Instance.QueueAction(new ClearTableTask(MainMenuScene.Instance.Root, () =>
    {
    }));

    Timeline.Instance.QueueAction(new NavigateToSceneTask(Scenes.GAME_SCENE));

    Session.Instance.Erase();
    Session.Instance.CurrentClass = ((Hero)SelectedHero.Data).HeroClass;
    Session.Instance.IsDaily = true;
    // The run's RNG is seeded from the daily seed, so the same seed gives the same random
    // sequence; the seed is also stored as LastDailySeed.
    Session.Instance.DailySeed = DailyChallengeUtil.GetDailySeed();
    PersistentData.Instance.LastDailySeed = Session.Instance.DailySeed;
    Session.Instance.Rng = new System.Random(Session.Instance.DailySeed);
    // Any difficulty of 0 or more counts as hard mode; only negative values leave it off.
    Session.Instance.IsHardMode = Singleton<DailyChallengeManager>.Instance.Difficulty >= 0;
    Session.Instance.DifficultyLevel = Singleton<DailyChallengeManager>.Instance.Difficulty;
    Session.Instance.DailyMods = Singleton<DailyChallengeManager>.Instance.Mods;

    Dismiss();
  }

  /*****************************************************************************
   * Static methods
   ****************************************************************************/
  public static ConfirmDailyDialog Show()
  {
    var dialog = Prefab<ConfirmDailyDialog>.CreatePrefab(Sprites.PREFAB_UI_PATH);
    Ui.MoveToModal(dialog.gameObject);
    // Moved into the modal layer and made the last sibling so it draws above the other modal
    // content.
    dialog.gameObject.transform.SetAsLastSibling();
    return dialog;
  }

  /*****************************************************************************
   * Helpers
   ****************************************************************************/
  void Dismiss()
  {
    DailyScoreboard.Fetched -= fetchedHandler;
    // The canvas fades and both buttons drop 500 units with an InBack ease; the object is
    // destroyed when the 0.5 s Confirm tween completes, after the 0.3 s Cancel tween has finished.
    gameObject.GetComponent<CanvasGroup>().DOFade(0f, 0.5f);
    ConfirmButton.transform.DOMoveY(ConfirmButton.GetY() - 500f, 0.5f).SetEase(Ease.InBack).OnComplete(() =>
    {
      GameObject.Destroy(gameObject);
    });
    CancelButton.transform.DOMoveY(CancelButton.GetY() - 500f, 0.3f).SetEase(Ease.InBack);
  }
}
