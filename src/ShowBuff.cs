using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The flash over a unit as an effect lands on it: the effect's icon and name.
/// </summary>
public class ShowBuff : MonoBehaviour {
    public Text Title;
    public Image Icon;

    public void UpdateWithEffect(BaseEffect effect) {
        Title.text = effect.Name;
        Icon.sprite = Resources.Load<Sprite>(effect.SpriteName);
        Icon.color = effect.IsBuff ? Colors.BUFF : Colors.DEBUFF;
    }
}
