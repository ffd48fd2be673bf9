/*
 * A label that shows either a fixed text or the session's gold, with a switch between a red and a
 * white tint.
 */
using UnityEngine;
using UnityEngine.UI;

public class GoldWidget : MonoBehaviour {
        public string StaticValue;
        public Text Value;
        private int? _previousValue;

        private void Start() {
                Value.text = StaticValue;
        }

        private void Update() {
                if (!string.IsNullOrEmpty(StaticValue)) {
                        return;
                }

                // _previousValue starts as null, so the first frame always writes the label. After
                // that the text is set only when the gold changes: for example, gold going from 50
                // to 45 rewrites the label once.
                if ((_previousValue == null) || (_previousValue != Singleton<Session>.Instance.Gold)) {
                        _previousValue = Singleton<Session>.Instance.Gold;
                        Value.text = _previousValue + string.Empty;
                }
        }

        public void MakeRed(bool shouldBeRed) {
                if (shouldBeRed) {
                        Value.color = new Color(1.0f, 0.0f, 0.0f);
                } else {
                        Value.color = new Color(1.0f, 1.0f, 1.0f);
                }
        }
}
