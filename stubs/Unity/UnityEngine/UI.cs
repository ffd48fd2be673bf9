// Stand-in for Unity's API: UnityEngine.UI (Text, Image, Button, CanvasGroup, layout groups).
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI {
    public abstract class Graphic : UIBehaviour {
        public virtual Color color { get; set; } = Color.white;
        public bool raycastTarget { get; set; } = true;
    }

    public abstract class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic {
        string _text = "";
        public virtual string text { get { return _text; } set { _text = value ?? ""; } }
        public int fontSize { get; set; } = 14;
        public bool supportRichText { get; set; } = true;
        public TextAnchor alignment { get; set; }
    }

    public class Image : MaskableGraphic {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public Sprite sprite { get; set; }
        public Type type { get; set; }
        public float fillAmount { get; set; } = 1f;
        public bool preserveAspect { get; set; }
    }

    public class Selectable : UIBehaviour {
        public bool interactable { get; set; } = true;
        public Graphic targetGraphic { get; set; }
        // Like Unity: interactable unless a CanvasGroup up the parents says otherwise.
        public virtual bool IsInteractable() {
            if (!interactable) return false;
            for (var t = transform; t != null; t = t.parent) {
                var g = t.GetComponent<CanvasGroup>();
                if (g == null) continue;
                if (!g.interactable) return false;
                if (g.ignoreParentGroups) break;
            }
            return true;
        }
    }

    public class Button : Selectable, IPointerClickHandler {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
        public virtual void OnPointerClick(PointerEventData eventData) {
            if (IsActive() && IsInteractable()) onClick.Invoke();
        }
    }

    public abstract class LayoutGroup : UIBehaviour {
        public RectOffset padding { get; set; } = new RectOffset();
        public TextAnchor childAlignment { get; set; }
        public virtual float preferredWidth => Measure(true);
        public virtual float preferredHeight => Measure(false);

        internal virtual bool Vertical => true;
        internal virtual float Gap => 0f;

        // Sums the active children along the group's axis, takes the largest across it.
        float Measure(bool horizontal) {
            float total = 0; int n = 0;
            foreach (Transform child in transform) {
                if (!child.gameObject.activeSelf) continue;
                var rt = child as RectTransform;
                // Each child's size is its sizeDelta, or 0 when it is not a RectTransform, whereas
                // Unity's layout groups use each child's preferred size.
                var size = rt != null ? (horizontal ? rt.sizeDelta.x : rt.sizeDelta.y) : 0f;
                total = Vertical != horizontal ? total + size : Mathf.Max(total, size);
                n++;
            }
            if (Vertical != horizontal && n > 1) total += Gap * (n - 1);
            return total + (horizontal ? padding.left + padding.right : padding.top + padding.bottom);
        }
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup {
        public float spacing { get; set; }
        internal override float Gap => spacing;
    }
    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { }
    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup {
        internal override bool Vertical => false;
    }

    public static class LayoutRebuilder {
        /// <summary>
        /// Both methods do nothing here, so no child is ever moved or resized, unlike Unity, which
        /// lays out the group's children.
        /// </summary>
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot) { }
        public static void MarkLayoutForRebuild(RectTransform rect) { }
    }
}

namespace UnityEngine {
    public class CanvasGroup : Behaviour {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
        public bool ignoreParentGroups { get; set; }
    }

    public class RectOffset {
        public int left, right, top, bottom;
    }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
}
