/*
 * Modal listing the unlock options: a daily-challenge section, and a per-hero list that is rebuilt
 * whenever the hero changes. ShowHero wraps the index around the HeroClass values, clears the
 * container, then adds a row for each unlockable card and a button for each bundle of that hero.
 * Card rows open an UnlockCardDialog with a fresh card view. Bundle buttons open the shop dialog,
 * and unlocking a bundle rebuilds the current hero's list.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The menu's unlocks: the daily challenge (free to unlock early) and, hero by hero, the unlockable
/// cards (each opened on an UnlockCardDialog) and the card bundles (each opened on a ShopFolio), to
/// unlock with gems.
/// </summary>
public class UnlockablesDialog : MonoBehaviour {
    public Shade Shade;
    public Text Title;
    public Text DailyChallengeHeader;
    public Text DailyChallengeDescription;
    public Button UnlockDailyButton;
    public Text UnlockDailyText;
    public Button PreviousHeroButton;
    public Button NextHeroButton;
    public Text HeroName;
    public GameObject BundleContainer;
    public Button CloseButton;

    private HeroClass[] _heroes;
    private int _heroIndex;

    private void Start() {
        Ui.MoveToModal(gameObject);
        transform.localPosition = Vector3.zero;
        Shade.FadeIn();

        Title.text = Strings.UNLOCKS_TITLE;
        DailyChallengeHeader.text = Strings.UNLOCK_DAILY_CHALLENGE_HEADER;
        UnlockDailyText.text = Strings.UNLOCK_DAILY_CHALLENGE_BUTTON_TEXT;
        SyncDailyChallenge();

        // Heroes are ordered as Enum.GetValues returns them, which is by underlying value.
        _heroes = (HeroClass[])Enum.GetValues(typeof(HeroClass));
        // ShowHero plays a click sound, so opening the dialog plays one as well.
        ShowHero(0);

        PreviousHeroButton.onClick.AddListener(() => ShowHero(_heroIndex - 1));
        NextHeroButton.onClick.AddListener(() => ShowHero(_heroIndex + 1));
        // The description offers this unlock to anyone who has not won yet, at no cost.
        UnlockDailyButton.onClick.AddListener(() => {
            FMODUnity.RuntimeManager.PlayOneShot(Sounds.LEVEL_UP);
            // The forced flag is saved before the resync, which then hides the button and its
            // text.
            PersistentData.Instance.ForceUnlockDailyChallenge = true;
            PersistentData.Instance.Save();
            SyncDailyChallenge();
        });
        CloseButton.onClick.AddListener(() => {
            FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK);
            Destroy(gameObject);
        });
    }

    private void SyncDailyChallenge() {
        // The challenge counts as unlocked when it is forced or when any hero has a difficulty of
        // 0 or more; with an empty map, only the forced flag counts.
        bool isDailyUnlocked = PersistentData.Instance.ForceUnlockDailyChallenge
            || PersistentData.Instance.HeroIdToDifficultyMap.Values.Any(difficulty => difficulty >= 0);
        DailyChallengeDescription.text = isDailyUnlocked
            ? Strings.SPECIAL_UNLOCK_TUTORIAL_TITLE + " " + Strings.SPECIAL_UNLOCK_DAILY_CHALLENGE_TEXT
            : Strings.UNLOCK_DAILY_CHALLENGE_DESCRIPTION;
        UnlockDailyButton.gameObject.SetActive(!isDailyUnlocked);
        UnlockDailyText.gameObject.SetActive(!isDailyUnlocked);
    }

    private void ShowHero(int index) {
        FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK);
        // Adding the length before the modulo wraps both ends: with 4 heroes, -1 becomes 3 and 4
        // becomes 0.
        _heroIndex = (index + _heroes.Length) % _heroes.Length;
        var heroClass = _heroes[_heroIndex];
        HeroName.text = Strings.StringById(heroClass.ToString());

        for (int i = 0; i < BundleContainer.transform.childCount; i++) {
            // Unity's Destroy is deferred until the end of the frame, so walking childCount by
            // index stays valid while the old rows are removed.
            Destroy(BundleContainer.transform.GetChild(i).gameObject);
        }

        foreach (string cardName in GameData.Instance.UnlockableCardsForClass[heroClass]) {
            var cardRow = UnlockAbilityRow.Show(AbilityFactory.AbilityWithName(cardName));
            cardRow.Parent(BundleContainer);
            // The foreach variable is new on each iteration, so each listener opens its own card.
            cardRow.IconButton.onClick.AddListener(() => ShowUnlockCardDialog(cardRow.Data));
        }

        foreach (var bundle in Bundles.AllBundles.Where(b => b.Hero == heroClass)) {
            // Bundle rows are built in code and named after the bundle, with spaces removed.
            var row = new GameObject(bundle.BundleName.Replace(" ", "")).AddComponent<Button>();
            row.Parent(BundleContainer);
            var label = new GameObject("Bundle").AddComponent<Text>();
            label.Parent(row);
            // Counts the bundle's cards that are already unlocked; 2 unlocked out of 3 shows as
            // (2/3).
            int unlocked = bundle.Cards.Count(card => PersistentData.Instance.IsAbilityUnlocked(card));
            label.text = bundle.BundleName + ": " + string.Join(", ", bundle.Cards.Select(card => card.Title).ToArray())
                + " (" + unlocked + "/" + bundle.Cards.Length + ")";

            var shownBundle = bundle;
            row.onClick.AddListener(() => {
                FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK);
                // Each click opens a new shop dialog and subscribes to it; an unlock rebuilds the
                // whole list, which refreshes the counts.
                Ui.ShowShopDialog(shownBundle).Unlocked += unlockedBundle => ShowHero(_heroIndex);
            });
        }
    }

    private void ShowUnlockCardDialog(AbilityData data) {
        FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK);
        var dialog = UnlockCardDialog.Show();
        var card = Ui.ShowAbilityView(data);
        card.Parent(dialog.gameObject);
        // Selecting the card view through the dialog's controller binds the card's data into the
        // dialog.
        dialog.UnlockController.Select(card, 0, card.transform.position, gameObject);
    }
}
