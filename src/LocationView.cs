/*
 * Creates a location panel from the prefab, showing the location's name and its icon, which is
 * loaded from Resources by SpriteName.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocationView : MonoBehaviour {
    public Text Name;
    public Image Icon;

    private void Start() {
    }

    public static LocationView Show(Location location) {
            var view = Prefab<LocationView>.CreatePrefab(Sprites.PREFAB_UI_PATH);
            view.Name.text = location.Name;
            view.Icon.sprite = Resources.Load<Sprite>(location.SpriteName);

            return view;
    }
}
