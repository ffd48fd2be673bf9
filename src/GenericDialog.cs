/*
 * A titled dialog created from a prefab. It is dismissed by fading its shade and playing the
 * animator's "dismiss" state.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class GenericDialog : MonoBehaviour {
        public Shade Shade;
        public GameObject PaperRoot;
        public Text Title;

        public static GenericDialog Show(string title) {
                var dialog = Prefab<GenericDialog>.CreatePrefab(Sprites.PREFAB_UI_PATH);
                dialog.Title.text = title;
                return dialog;
        }

        public void Dismiss() {
                Shade.FadeOut();

                var anim = GetComponent<Animator>();
                anim.Play("dismiss");
        }

        /// <summary>
        /// Dismiss never destroys the dialog itself; the object is removed only when this method is
        /// called.
        /// </summary>
        public void OnDismissAnimationComplete() {
                Destroy(gameObject);
        }
}
