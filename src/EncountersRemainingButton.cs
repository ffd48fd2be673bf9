using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Shows how many encounters are left before the floor's boss; tapping it explains the number.
/// </summary>
public class EncountersRemainingButton : MonoBehaviour, IPointerClickHandler {
    public Text Remaining;

    public void Show() {
        gameObject.SetActive(true);
    }

    public void Hide() {
        gameObject.SetActive(false);
    }

    private void Update() {
        Remaining.text = EncountersBeforeBoss().ToString();
    }

    public void OnPointerClick(PointerEventData eventData) {
        FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK);
        Singleton<TooltipManager>.Instance.Show(Strings.ENCOUNTERS_REMAINING_TITLE, string.Format(Strings.ENCOUNTERS_REMAINING_TEXT, EncountersBeforeBoss()), true);
    }

    /// <summary>
    /// The encounters ahead of the first boss in the deck, or all of them when there is none.
    /// </summary>
    static int EncountersBeforeBoss() {
        var encounters = Singleton<Session>.Instance.Encounters.Cards;
        int bossIndex = encounters.FindIndex(encounter => encounter is BossEncounter);
        return bossIndex < 0 ? encounters.Count : bossIndex;
    }
}
