using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shown when a turn is over: the continue button moves on (through NextTurnManager), the recap
/// button opens or closes the list of the cards played and skipped this turn.
/// </summary>
public class TurnRecapDialog : MonoBehaviour {
    public Text Title;
    public Button ContinueButton;
    public Button RecapButton;
    public GameObject Rows;

    private void Start() {
        ContinueButton.gameObject.name = Ui.CONTINUE_BUTTON;
        RecapButton.gameObject.name = Ui.RECAP_BUTTON;
        Title.text = Strings.RECAP_TITLE;

        Recap recap = Singleton<Session>.Instance.CurrentRecap;
        int index = 0;
        foreach (AbilityData card in recap.Played) {
            AddRow(card, true, index++);
        }
        foreach (AbilityData card in recap.Skipped) {
            AddRow(card, false, index++);
        }
        Rows.SetActive(false);

        ContinueButton.onClick.AddListener(() => Singleton<NextTurnManager>.Instance.Continue());
        RecapButton.onClick.AddListener(() => Rows.SetActive(!Rows.activeSelf));
    }

    /// <summary>
    /// Moving on without the continue button (BattleApp removes both buttons by name) leaves
    /// nothing to show, so the dialog goes too and the next turn's end gets a new one.
    /// </summary>
    private void Update() {
        if (ContinueButton == null) {
            Destroy(gameObject);
        }
    }

    void AddRow(AbilityData card, bool wasPlayed, int index) {
        RecapRow row = RecapRow.Show(card);
        row.Parent(Rows);
        row.transform.localPosition = new Vector3(0f, -index * row.Height, 0f);
        row.MarkAsPlayed(wasPlayed);
        // The arrow's direction in words: right for a played card, left for a skipped one.
        row.ExtraInfo.text = wasPlayed ? "->" : "<-";
    }
}
