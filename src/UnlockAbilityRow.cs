using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One of a hero's unlockable cards in a list: its name, whether it is unlocked, and a button that
/// opens it.
/// </summary>
public class UnlockAbilityRow : MonoBehaviour {
    public AbilityData Data;
    public Button IconButton;
    public Text Title;
    public Text Status;

    public static UnlockAbilityRow Show(AbilityData data) {
        var row = Prefab<UnlockAbilityRow>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        row.Data = data;
        // Named after the card, so each row's button can be told apart.
        row.IconButton.gameObject.name = data.Identifier;
        row.Sync();
        return row;
    }

    private void Start() {
        PersistentData.Instance.GemsUpdated += Sync;
    }

    private void OnDestroy() {
        PersistentData.Instance.GemsUpdated -= Sync;
    }

    /// <summary>
    /// Unlocking spends gems, so a gem update is when a row may have become unlocked.
    /// </summary>
    private void Sync() {
        Title.text = Data.Title;
        Status.text = PersistentData.Instance.IsAbilityUnlocked(Data)
            ? Strings.CARD_UNLOCKED_TITLE
            : string.Format(Strings.UNLOCK_CARD, Stats.GEM_UNLOCK_COST);
    }
}
