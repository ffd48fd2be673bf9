using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The token of an effect lying on a unit: its name and amount (or turns left), coloured as a buff
/// or a debuff. Tapping it explains the effect.
/// </summary>
public class StoneView : MonoBehaviour, IPointerClickHandler {
    public Text Label;
    public Image Icon;
    public BaseEffect Data;

    public static StoneView Show(BaseEffect effect, bool isBuff) {
        StoneView stone = Prefab<StoneView>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        stone.Data = effect;
        stone.gameObject.name = AbilityCard.PlainText(effect.Name);
        stone.Icon.sprite = Resources.Load<Sprite>(effect.SpriteName);
        stone.Icon.color = isBuff ? Colors.BUFF : Colors.DEBUFF;
        stone.Sync();
        return stone;
    }

    public void Sync() {
        Label.text = Data.Name + " " + Data.BuffRepresentation;
    }

    public void OnPointerClick(PointerEventData eventData) {
        Singleton<TooltipManager>.Instance.Show(Data.Name, Data.CustomDescription(), true);
    }
}
