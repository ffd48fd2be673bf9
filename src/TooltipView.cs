using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// A box with an icon, a title and an explanation, in front of everything; tapping it closes it.
/// </summary>
public class TooltipView : MonoBehaviour, IPointerClickHandler {
    public Text Title;
    public Text Info;
    public Image Icon;

    /// <summary>
    /// A card's tooltip also explains the keywords its text uses.
    /// </summary>
    public static TooltipView ShowAbility(AbilityData data) {
        string info = data.Description;
        string keywords = KeywordExtractor.KeywordExplanationForAbility(data);
        if (!string.IsNullOrEmpty(keywords)) {
            info += "\n" + keywords;
        }
        return ShowSimple(data.Sprite, data.Title, info);
    }

    public static TooltipView ShowSimple(string sprite, string title, string info) {
        TooltipView view = Prefab<TooltipView>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        view.gameObject.name = typeof(TooltipView).Name;
        view.Title.text = title;
        view.Info.text = info;
        view.Icon.sprite = Resources.Load<Sprite>(sprite);
        view.transform.position = new Vector3(0f, 0f, Ui.MODAL_LEVEL);
        return view;
    }

    public void Dismiss() {
        Destroy(gameObject);
    }

    public void OnPointerClick(PointerEventData eventData) {
        Singleton<TooltipManager>.Instance.Dismiss();
    }
}
