/*
 * A clickable hero portrait for a selection screen. It loads its portrait and shield sprites from
 * Resources whenever Hero is assigned, and reports clicks through the Clicked event.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Networking;
using UnityEngine.UI;

public class HeroSelectionPortrait : MonoBehaviour, IPointerClickHandler {
        public Image Shield;
        public Image Portrait;

        private Hero _hero;

        public Hero Hero {
                get {
                        return _hero;
                }
                // Assigning Hero reloads both sprites at once, so Create returns a portrait that
                // is ready to display.
                set {
                        _hero = value;
                        Sync();
                }
        }

        private void Sync() {
                // Resources.Load returns null for a path it cannot find, which leaves the image
                // without a sprite.
                Portrait.sprite = Resources.Load<Sprite>(Hero.SmallPortraitPath);
                Shield.sprite = Resources.Load<Sprite>(Hero.ShieldPath);
        }

        public static HeroSelectionPortrait Create(Hero hero) {
                var portrait = Prefab<HeroSelectionPortrait>.Create();
                portrait.Hero = hero;
                return portrait;
        }

        public void OnPointerClick(PointerEventData eventData) {
                // If nothing has subscribed to Clicked, a click does nothing.
                if (Clicked != null) {
                        Clicked(this, Hero);
                }
        }

        /// <summary>
        /// This property is write-only. Setting it to true does nothing; setting it to false
        /// removes a Pulse component if one is attached.
        /// </summary>
        public bool IsSelected {
                set {
                        if (value) {
                        } else {
                                var comp = base.gameObject.GetComponent<Pulse>();
                                if (comp != null) {
                                        Destroy(comp);
                                }
                        }
                }
        }

        public event OnClickHandler Clicked;
        public delegate void OnClickHandler(HeroSelectionPortrait portrait, Hero hero);
}
