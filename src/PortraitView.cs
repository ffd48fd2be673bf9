/*
 * Creates a portrait view from a prefab and sets its image to the sprite named by the unit's
 * SpriteName.
 */
using UnityEngine;
using UnityEngine.UI;

public class PortraitView : MonoBehaviour
{
    public Image Portrait;

	public static PortraitView CreateFromUnit(Unit unit)
	{
		PortraitView view = Prefab<PortraitView>.Create();
        view.Portrait.sprite = Resources.Load<Sprite>(unit.SpriteName);
        return view;
	}
}
