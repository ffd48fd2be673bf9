using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A small badge for a card: its icon and title.
/// </summary>
public class SmallAbilityOverlay : MonoBehaviour {
    public Text Title;
    public Image Icon;
    public AbilityData Data;
    public Unit Owner;

    public void Attach(AbilityData card, Unit owner) {
        Data = card;
        Owner = owner;
        Title.text = card.Title;
        Icon.sprite = Resources.Load<Sprite>(card.Sprite);
    }
}
