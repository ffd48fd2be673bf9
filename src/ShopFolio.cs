/*
 * Show creates the page from the UI prefab with its bundle and centres it on top of the modal
 * layer. Start then builds half-size views of the bundle's cards and wires the buttons, so Bundle
 * must be set before Start. LockedCards is recomputed from PersistentData on each read, and Sync
 * and Unlock each take one snapshot of it so the price and the cards acted on agree. A successful
 * unlock saves, reports the unlock achievement, relabels the page and raises Unlocked with the
 * bundle.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A bundle's page: its three cards and which are unlocked; the rest unlock together for gems at
/// Stats.GEM_UNLOCK_COST each, and too few gems refuses.
/// </summary>
public class ShopFolio : MonoBehaviour {
    private readonly float CARD_SCALE = 0.5f;

    public Shade Shade;
    public Text Title;
    public GameObject CardContainer;
    public Text Status;
    public Button UnlockButton;
    public Text UnlockText;
    public Button CloseButton;

    public Bundles.Bundle Bundle;

    public delegate void OnUnlockedHandler(Bundles.Bundle bundle);
    public event OnUnlockedHandler Unlocked;

    private void Start() {
        Shade.FadeIn();
        Title.text = Bundle.BundleName;
        foreach (AbilityData card in Bundle.Cards) {
            var view = Ui.ShowAbilityView(card);
            view.Parent(CardContainer);
            view.transform.localScale = new Vector3(CARD_SCALE, CARD_SCALE, 1f);
        }
        Sync();

        UnlockButton.onClick.AddListener(() => {
            Singleton<DebounceHelper>.Instance.Debounce("unlock_bundle", () => {
                FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK);
                Unlock();
            });
        });

        CloseButton.onClick.AddListener(() => {
            FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK);
            Destroy(gameObject);
        });
    }

    /// <summary>
    /// This is a fresh query on every read, so right after an unlock it returns an empty array.
    /// </summary>
    private AbilityData[] LockedCards {
        get {
            return Bundle.Cards.Where(card => !PersistentData.Instance.IsAbilityUnlocked(card)).ToArray();
        }
    }

    private void Unlock() {
        var locked = LockedCards;
        // Example: two locked cards cost twice GEM_UNLOCK_COST; with none locked the price is 0,
        // but Sync hides the button in that case.
        int price = locked.Length * Stats.GEM_UNLOCK_COST;
        if (PersistentData.Instance.Gems < price) {
            FMODUnity.RuntimeManager.PlayOneShot(Sounds.ERROR);
            // The refusal text floats 200 units above the unlock button.
            Ui.ShowSct(UnlockButton.transform.position + new Vector3(0f, 200f, 0f), Colors.REJECT, Strings.NOT_ENOUGH_GEMS);
            return;
        }

        foreach (AbilityData card in locked) {
            PersistentData.Instance.UnlockedCards.Add(card.Identifier);
        }
        // Gems are deducted after the cards are added and before the single save, so both changes
        // are saved together.
        PersistentData.Instance.UpdateGems(-price);
        PersistentData.Instance.Save();
        Singleton<SocialManager>.Instance.CurrentSocial.NotifyAchievementCompleted(Singleton<SocialManager>.Instance.CurrentConfig.GetAchievementId(Config.ACHIEVEMENT_UNLOCK_CARD));
        FMODUnity.RuntimeManager.PlayOneShot(Sounds.LEVEL_UP);
        Sync();

        if (Unlocked != null) {
            Unlocked(Bundle);
        }
    }

    private void Sync() {
        var locked = LockedCards;
        // Each card shows its title, and unlocked cards add the unlocked label in parentheses;
        // locked cards show the title alone.
        Status.text = string.Join(", ", Bundle.Cards.Select(card => card.Title + (locked.Contains(card) ? "" : " (" + Strings.CARD_UNLOCKED_TITLE + ")")).ToArray());
        UnlockText.text = string.Format(Strings.UNLOCK_CARD, locked.Length * Stats.GEM_UNLOCK_COST);
        // The button and its label hide once no card is left to unlock.
        UnlockButton.gameObject.SetActive(locked.Length > 0);
        UnlockText.gameObject.SetActive(locked.Length > 0);
    }

    public static ShopFolio Show(Bundles.Bundle bundle) {
        var folio = Prefab<ShopFolio>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        folio.Bundle = bundle;
        Ui.MoveToModal(folio.gameObject);
        folio.transform.localPosition = Vector3.zero;
        folio.transform.SetAsLastSibling();
        return folio;
    }
}
