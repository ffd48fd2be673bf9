/*
 * One row in a recap of abilities. Show creates it for an AbilityData. Start writes the title and
 * the description, with a bracketed small-print keyword explanation added when there is one.
 * MarkAsPlayed shows one of two arrows.
 */
using UnityEngine;
using UnityEngine.UI;

public class RecapRow : MonoBehaviour
{
    public GameObject AbilityCardAnchor;
    public Text Title;
    public Text Info;
    public Text ExtraInfo;
    public GameObject SkippedArrow;
    public GameObject PlayedArrow;
    public AbilityData Data;
    public bool HasExplanatoryText = false;

    public static RecapRow Show(AbilityData data)
    {
        RecapRow view = Prefab<RecapRow>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        view.Data = data;
        return view;
    }

    // Use this for initialization
    void Start()
    {
        Title.text = Data.Title;
        Info.text = Data.Description;

        var explanatoryText = KeywordExtractor.KeywordExplanationForAbility(Data);
        if (!string.IsNullOrEmpty(explanatoryText))
        {
            // For example, description "Deal 3" with explanation "Burn" becomes "Deal 3  [Burn]",
            // with the bracketed part at size 30.
            Info.text = Data.Description + "  <size=30>[" + KeywordExtractor.KeywordExplanationForAbility(Data) + "]</size>";
        }
    }

    public void MarkAsPlayed(bool wasPlayed)
    {
        SkippedArrow.gameObject.SetActive(!wasPlayed);
        PlayedArrow.gameObject.SetActive(wasPlayed);
        // Both arrows move to the end of the sibling order, so they draw above the row's other
        // children.
        SkippedArrow.transform.SetAsLastSibling();
        PlayedArrow.transform.SetAsLastSibling();
    }

    public float Height
    {
        get
        {
            // A fixed height that does not depend on the text.
            return 220f;
        }
    }
}
