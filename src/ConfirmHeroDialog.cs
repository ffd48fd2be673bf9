/*
 * Confirmation dialog for starting a normal run with a chosen hero. Start resets the Session's
 * alternate art index, builds one unlock row per unlockable ability card, queues one-time tips and
 * wires the buttons. The left and right arrows step _currentAltArtIndex, after which UpdateHeroArt
 * and SyncAltArtButtons redraw the portrait and controls. Locked art shows as a dark silhouette,
 * hides Confirm and offers a gem purchase. Confirm and Cancel both end in Dismiss, which destroys
 * the dialog after its exit tweens.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ConfirmHeroDialog: MonoBehaviour
{
  public Shade Shade;
  public GameObject CardAnchor;
  public Text Flavor;
  public Button ConfirmButton;
  public Button CancelButton;
  public GameObject AbilityContainer;
  public GameObject UnlockCardText;
  public Button ComicButton;
  public Button UnlockArtButton;
  public Text UnlockArtText;
  public Button LeftAltArtButton;
  public Button RightAltArtButton;

  // prefab data that needs to be bound
  public UnitView SelectedHero;

  /*****************************************************************************
   * Member variables
   ****************************************************************************/
  AbilityCard _currentUnlockableCard;

  /// <summary>
  /// The hero's demon badge, hidden while the dialog is open and shown again by Dismiss; null when
  /// the hero has none.
  /// </summary>
  GameObject _foundDemonBadge;
  /// <summary>
  /// Art index being previewed, where 0 is the default art; the arrows keep it between 0 and the
  /// available count minus one.
  /// </summary>
  int _currentAltArtIndex = 0;
  UnlockCardDialog _unlockableCardDialog;

  /*****************************************************************************
   * Monobehavior
   ****************************************************************************/
  void Start()
  {
    Shade.FadeIn();

    // Need to unset the earlier daily choice
    Session.Instance.AltHeroIndex = 0;

    UpdateHeroArt();

    ConfirmButton.onClick.AddListener(() =>
    {
      Singleton<DebounceHelper>.Instance
          .Debounce("confirm_hero_continue", () =>
          {
            // Written at confirm time, after Start cleared it, so the run uses the art shown when
            // Confirm was pressed.
            Session.Instance.AltHeroIndex = _currentAltArtIndex;
            Confirm();
          });
    });
    CancelButton.onClick.AddListener(() =>
    {
      Singleton<DebounceHelper>.Instance
          .Debounce("confirm_hero_cancel", () =>
          {
            GemOverlayView.Show(-1);
            Cancel();
          });
    });
    ComicButton.onClick.AddListener(() =>
    {
      Singleton<DebounceHelper>.Instance
          .Debounce("comic_button", () =>
          {
            ComicView.Create().Show();
          });
    });

    SelectedHero.gameObject.LocalZ(-65f);
    Flavor.text = SelectedHero.Data.Description;
    if (((Hero)SelectedHero.Data).HeroClass != HeroClass.necromancer)
    {
      ComicButton.gameObject.SetActive(false);
    }

    // this is so the view is bound BEFORE we start calling bind methods down-chain
    ShowAbilityUnlockStatus();

    // Shown only once, and only when the player has gems. The overlay stays hidden while the tip
    // points at GetChild(1) of AbilityContainer, which needs at least two children when the tip is
    // queued; FinishedShowingGemsTip restores the overlay.
    if (!PersistentData.Instance.HasShownGemsTip && PersistentData.Instance.Gems > 0)
    {
      GemOverlayView.Instance.Hide();

      Timeline.Instance.QueueAction(new ShowSpeechTask(Strings.HINT_SPENDING_GEMS_TITLE_NOSUB, Strings.HINT_SPENDING_GEMS_NOSUB0, AbilityContainer.gameObject, AbilityContainer.gameObject.transform.GetChild(1).gameObject, "bouncingArrow"));
      SpeechManager.Instance.Completed += FinishedShowingGemsTip;
    }

    _foundDemonBadge = SelectedHero.gameObject.GetComponentInChildren<DemonBadge>()?.gameObject;
    _foundDemonBadge?.SetActive(false);

    LeftAltArtButton.onClick.AddListener(() =>
    {
      FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK, default(Vector3));
      // No bounds check here; SyncAltArtButtons hides the left arrow at index 0 and the right
      // arrow at the last index, which keeps the index in range.
      _currentAltArtIndex--;
      UpdateHeroArt();
      SyncAltArtButtons();
    });

    RightAltArtButton.onClick.AddListener(() =>
    {
      FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK, default(Vector3));
      _currentAltArtIndex++;
      UpdateHeroArt();
      SyncAltArtButtons();
    });

    UnlockArtText.text = string.Format(Strings.UNLOCK_CARD, Stats.NEW_HERO_GEM_COST);

    // Cleared first so the purchase handler is the button's only listener, whatever was attached
    // before.
    UnlockArtButton.onClick.RemoveAllListeners();
    UnlockArtButton.onClick.AddListener(() =>
    {
      Hero hero = SelectedHero.Data as Hero;
      FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK, default(Vector3));
      // Not enough gems: an error sound plays and rejection text appears 200 units above the
      // button, and no gems are spent.
      if (PersistentData.Instance.Gems < Stats.NEW_HERO_GEM_COST)
      {
        FMODUnity.RuntimeManager.PlayOneShot(Sounds.ERROR, default(Vector3));
        Ui.ShowSct(UnlockArtButton.gameObject.transform.position + new Vector3(0f, 200f, 0f), Colors.REJECT, Strings.NOT_ENOUGH_GEMS);
      }
      else
      {
        // Adds the current index to the list that UnlockedArtIndicesForHero returns, before
        // SyncAltArtButtons checks that list again to keep or hide the unlock button.
        List<int> unlockedArtIndices = HeroUtil.UnlockedArtIndicesForHero(hero.HeroClass);
        unlockedArtIndices.Add(_currentAltArtIndex);

        SyncAltArtButtons();

        ConfirmButton.gameObject.SetActive(true);
        // Fades the silhouette set by UpdateHeroArt back to opaque white over 0.3 s.
        SelectedHero.Portrait.DOColor(new Color(1f, 1f, 1f), 0.3f);

        FMODUnity.RuntimeManager.PlayOneShot(Sounds.LEVEL_UP, default(Vector3));

        // Gems are deducted and saved only on this branch, after the display has been updated.
        PersistentData.Instance.UpdateGems(-Stats.NEW_HERO_GEM_COST);
        PersistentData.Instance.Save();
      }
    });

    SyncAltArtButtons();

    // hack to make sure arrows go ontop of SelectedHero
    LeftAltArtButton.gameObject.transform.SetAsLastSibling();
    RightAltArtButton.gameObject.transform.SetAsLastSibling();

    // The unlocking tutorial appears only for heroes with more than one art index, and it is
    // marked seen as soon as it is queued, so it is shown once.
    if (!PersistentData.Instance.HasSeenUnlockingHeroesTip && HeroUtil.AvailableArtIndicesForHero((SelectedHero.Data as Hero).HeroClass).Count > 1)
    {
      Timeline.Instance.QueueAction(new ShowSpeechTask(Strings.UNLOCK_HERO_TUTORIAL_TITLE, Strings.UNLOCK_HERO_TUTORIAL_TEXT0, RightAltArtButton.gameObject, RightAltArtButton.gameObject, "bouncingArrow")
          .AddMessage(Strings.UNLOCK_HERO_TUTORIAL_TITLE, Strings.UNLOCK_HERO_TUTORIAL_TEXT1, RightAltArtButton.gameObject, RightAltArtButton.gameObject, true, "bouncingArrow"));
      PersistentData.Instance.HasSeenUnlockingHeroesTip = true;
      PersistentData.Instance.Save();
    }
  }

  void UpdateHeroArt()
  {
    var portraitName = Sprites.CHARACTER_UI_PATH + ((Hero)SelectedHero.Data).HeroClass.ToString();
    if (_currentAltArtIndex != 0)
    {
      portraitName += _currentAltArtIndex;
    }

    SelectedHero.Name.text = ((Hero)SelectedHero.Data).GetAlternateName(_currentAltArtIndex);
    Flavor.text = ((Hero)SelectedHero.Data).GetAlternateDescription(_currentAltArtIndex);
    SelectedHero.Portrait.sprite = UnityEngine.Resources.Load<Sprite>(portraitName);

    // For a locked index the portrait becomes black at 40% alpha and Confirm is hidden, so locked
    // art can only be previewed; unlocked art restores full colour and Confirm.
    if (!HeroUtil.UnlockedArtIndicesForHero((SelectedHero.Data as Hero).HeroClass).Contains(_currentAltArtIndex))
    {
      SelectedHero.Portrait.color = new Color(0f, 0f, 0f, 0.4f);
      ConfirmButton.gameObject.SetActive(false);
    }
    else
    {
      SelectedHero.Portrait.color = new Color(1f, 1f, 1f, 1f);
      ConfirmButton.gameObject.SetActive(true);
    }
  }

  void SyncAltArtButtons()
  {
    Hero hero = SelectedHero.Data as Hero;
    List<int> availableArtIndices = HeroUtil.AvailableArtIndicesForHero(hero.HeroClass);

    // A single art index leaves nothing to browse or buy, so all three controls are hidden and the
    // rest is skipped.
    if (availableArtIndices.Count == 1)
    {
      LeftAltArtButton.gameObject.SetActive(false);
      RightAltArtButton.gameObject.SetActive(false);
      UnlockArtButton.gameObject.SetActive(false);
      return;
    }

    // While the index is locked, each sync shows the unlock button and queues its drop animation
    // again.
    if (!HeroUtil.UnlockedArtIndicesForHero((SelectedHero.Data as Hero).HeroClass).Contains(_currentAltArtIndex))
    {
      UnlockArtButton.gameObject.SetActive(true);
      // Hack to make sure drop animation plays
      UnlockArtButton.gameObject.transform.SetAsLastSibling();
      Timeline.Instance.QueueAction(new DropObjectIntoPositionTask(UnlockArtButton.gameObject, false, 0.5f, "unknown"));
    }
    else
    {
      UnlockArtButton.gameObject.SetActive(false);
    }

    if (_currentAltArtIndex == 0)
    {
      LeftAltArtButton.gameObject.SetActive(false);
    }
    else
    {
      LeftAltArtButton.gameObject.SetActive(true);
    }

    // Example with three available indices: index 0 shows only the right arrow, 1 shows both, and
    // 2 shows only the left.
    if (_currentAltArtIndex < availableArtIndices.Count - 1)
    {
      RightAltArtButton.gameObject.SetActive(true);
    }
    else
    {
      RightAltArtButton.gameObject.SetActive(false);
    }
  }

  /*****************************************************************************
   * Events
   ****************************************************************************/
  void FinishedShowingGemsTip()
  {
    // Unsubscribes first so the handler runs once, then persists the flag and brings back the
    // overlay hidden in Start.
    SpeechManager.Instance.Completed -= FinishedShowingGemsTip;

    PersistentData.Instance.HasShownGemsTip = true;
    PersistentData.Instance.Save();

    GemOverlayView.Show(-1);
  }

  void ShowAbilityUnlockStatus()
  {
    Hero hero = SelectedHero.Data as Hero;
    // One row per name in UnlockableCards, each built from its ability data and parented to
    // AbilityContainer at its origin.
    foreach (string abilityName in hero.UnlockableCards)
    {
      AbilityData abilityData = AbilityFactory.AbilityWithName(abilityName);

      UnlockAbilityRow unlockAbilityRow = UnlockAbilityRow.Show(abilityData);
      unlockAbilityRow.transform.localPosition = Vector3.zero;
      unlockAbilityRow.IconButton.onClick.AddListener(() =>
      {
        // The click advances any open speech and finds its row through the currently selected
        // button's parent, not the loop variable. It then opens an unlock dialog for that row's
        // ability, passing this dialog's object to Select.
        SpeechManager.Instance.Continue(false);
        Button _this = EventSystem.current.currentSelectedGameObject.GetComponent<Button>();
        UnlockAbilityRow unlockAbilityRow2 = _this.gameObject.transform.parent.gameObject.GetComponent<UnlockAbilityRow>();

        _unlockableCardDialog = UnlockCardDialog.Show();

        _currentUnlockableCard = Ui.ShowAbilityView(unlockAbilityRow2.Data);
        _currentUnlockableCard.Parent(_unlockableCardDialog.gameObject);
        _unlockableCardDialog.UnlockController.Select(_currentUnlockableCard, 0, _currentUnlockableCard.transform.position, gameObject);
        // Each click opens a new dialog, and that dialog controller's ActionTaken shows the
        // card-unlocked message.
        _unlockableCardDialog.UnlockController.ActionTaken += () => OnCardUnlocked();
      });
      unlockAbilityRow.Parent(AbilityContainer.gameObject);
      unlockAbilityRow.gameObject.transform.localPosition = Vector3.zero;
    }
  }

  void OnCardUnlocked()
  {
    SpeechManager.Instance.Show(new SpeechMessage(Strings.CARD_UNLOCKED_TITLE, Strings.CARD_UNLOCKED_DESCRIPTION, null, null, true));
  }

  void _unlockController_Canceled()
  {
    Destroy(_currentUnlockableCard.gameObject);
    _currentUnlockableCard = null;
  }

  /*****************************************************************************
   * Events
   ****************************************************************************/
  public delegate void OnCancelHandler();
  public event OnCancelHandler Canceled;
  void Cancel()
  {
    if (Canceled != null)
    {
      Canceled();
    }
    Dismiss();
  }

  public delegate void OnConfirmedHandler();
  public event OnConfirmedHandler Confirmed;
  void Confirm()
  {
    Timeline.Instance.QueueAction(new ClearTableTask(MainMenuScene.Instance.Root, () =>
    {
    }));

    Timeline.Instance.QueueAction(new NavigateToSceneTask(Scenes.GAME_SCENE));

    // The Session is erased and Confirmed raised only when a listener is attached; the hero class,
    // the non-daily flag and an RNG seeded from a fresh random value are set either way.
    if (Confirmed != null)
    {
      Session.Instance.Erase();
      Confirmed();
    }

    Session.Instance.CurrentClass = (SelectedHero.Data as Hero).HeroClass;
    Session.Instance.IsDaily = false;
    Session.Instance.Rng = new System.Random(new System.Random().Next());
    Dismiss();
  }

  /*****************************************************************************
   * Static methods
   ****************************************************************************/
  public static ConfirmHeroDialog Show()
  {
    var dialog = Prefab<ConfirmHeroDialog>.CreatePrefab(Sprites.PREFAB_UI_PATH);
    Ui.MoveToModal(dialog.gameObject);
    dialog.gameObject.transform.SetAsLastSibling();
    return dialog;
  }

  /*****************************************************************************
   * Helpers
   ****************************************************************************/
  void Dismiss()
  {
    Shade.FadeOut();

    List<int> unlockedArtIndices = HeroUtil.UnlockedArtIndicesForHero((SelectedHero.Data as Hero).HeroClass);
    // A locked preview is reverted to index 0 and redrawn, so the exit animation shows the default
    // art.
    if (!unlockedArtIndices.Contains(_currentAltArtIndex))
    {
      _currentAltArtIndex = 0;
      UpdateHeroArt();
    }

    AbilityContainer.SetActive(false);
    UnlockCardText.SetActive(false);
    ComicButton.gameObject.SetActive(false);

    // Destruction waits for the 0.5 s Confirm tween; the 0.3 s Cancel tween and the 0.5 s flavour
    // fade end no later.
    ConfirmButton.transform.DOMoveY(ConfirmButton.GetY() - 500f, 0.5f).SetEase(Ease.InBack).OnComplete(() =>
    {
      GameObject.Destroy(gameObject);
    });
    CancelButton.transform.DOMoveY(CancelButton.GetY() - 500f, 0.3f).SetEase(Ease.InBack);

    Flavor.DOFade(0f, 0.5f);

    UnlockArtButton.gameObject.SetActive(false);
    LeftAltArtButton.gameObject.SetActive(false);
    RightAltArtButton.gameObject.SetActive(false);

    _foundDemonBadge?.SetActive(true);
  }
}
