/*
 * Start builds one portrait per HeroClass value, each labelled with the hero's name and a note
 * when its demon mode is locked, then wires the back button and, once unlocked, the daily
 * challenge. A portrait tap shows that hero with a demon badge and hands it to a new
 * ConfirmHeroController. While that controller exists further taps are ignored; its Canceled event
 * removes the shown hero, unselects the portrait and clears the controller so another hero can be
 * picked.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Hero selection: every hero as a portrait with its name and demon mode standing, the daily
/// challenge once it is unlocked, and the way back to the menu. A picked hero is confirmed through
/// ConfirmHeroController and ConfirmHeroDialog.
/// </summary>
public class ChooseHeroDialog : MonoBehaviour {
    public Shade Shade;
    public Text Title;
    public GameObject PortraitContainer;
    public DailyChallengeView DailyChallenge;
    public Button BackButton;

    private ConfirmHeroController _controller;
    private HeroSelectionPortrait _selectedPortrait;
    private UnitView _selectedHero;

    private void Start() {
        Shade.FadeIn();
        Title.text = Strings.CHOOSE_ONE;

        // A fresh hero is created for every enum value, so a new HeroClass value gets a portrait
        // here.
        foreach (HeroClass heroClass in Enum.GetValues(typeof(HeroClass))) {
            var hero = HeroFactory.CreateHero(heroClass);
            var portrait = HeroSelectionPortrait.Create(hero);
            portrait.gameObject.name = heroClass.ToString();
            portrait.Parent(PortraitContainer);

            // Difficulty -1: the hero has not won yet, so its demon mode is locked.
            bool isLocked = Data.Instance.DifficultyAvailableToCurrentClass(heroClass) < 0;
            var label = new GameObject("Name").AddComponent<Text>();
            label.Parent(portrait);
            label.text = hero.Name + (isLocked ? " (demon mode locked)" : "");

            portrait.Clicked += Portrait_Clicked;
        }

        BackButton.onClick.AddListener(() => {
            Singleton<DebounceHelper>.Instance.Debounce("choose_hero_back", () => {
                FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK);
                Destroy(gameObject);
                MainMenu.Show();
            });
        });

        // Unlocked by winning with any hero, or from the unlockables.
        bool isDailyUnlocked = PersistentData.Instance.ForceUnlockDailyChallenge;
        // Any stored difficulty of 0 or more unlocks it: values {-1, 0} unlock, while an empty map
        // with the flag false keeps the challenge hidden.
        foreach (int difficulty in PersistentData.Instance.HeroIdToDifficultyMap.Values) {
            isDailyUnlocked |= difficulty >= 0;
        }
        DailyChallenge.gameObject.SetActive(isDailyUnlocked);
        if (isDailyUnlocked) {
            DailyChallenge.DailyChallengeTitle.text = Strings.DAILY_CHALLENGE;
            DailyChallenge.Tapped += () => {
                FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK);
                ConfirmDailyDialog.Show();
            };
            DailyChallenge.Sync();
        }
    }

    /// <summary>
    /// The _controller guard keeps one confirmation at a time; a second tap returns before any
    /// sound plays.
    /// </summary>
    private void Portrait_Clicked(HeroSelectionPortrait portrait, Hero hero) {
        if (_controller != null) {
            return;
        }
        FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK);

        _selectedPortrait = portrait;
        _selectedPortrait.IsSelected = true;
        _selectedHero = Ui.ShowUnit(hero);
        _selectedHero.transform.position = portrait.transform.position;
        // Badge level is the difficulty plus one: a locked class (-1) gets level 0, a class at
        // difficulty 2 gets level 3.
        DemonBadge.DemonBadgeByLevel(Data.Instance.DifficultyAvailableToCurrentClass(hero.HeroClass) + 1).Parent(_selectedHero);

        _controller = new ConfirmHeroController();
        _controller.Canceled += Controller_Canceled;
        _controller.Select(_selectedHero, 0, portrait.transform.position, gameObject);
    }

    /// <summary>
    /// Undoes everything Portrait_Clicked set up, so the next tap starts clean.
    /// </summary>
    private void Controller_Canceled() {
        Destroy(_selectedHero.gameObject);
        _selectedPortrait.IsSelected = false;
        _controller = null;
    }

    /// <summary>
    /// Only creates and centers the dialog; Start fills it in afterwards.
    /// </summary>
    public static ChooseHeroDialog Show() {
        var dialog = Prefab<ChooseHeroDialog>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        Ui.MoveToModal(dialog.gameObject);
        dialog.transform.localPosition = Vector3.zero;
        return dialog;
    }
}
