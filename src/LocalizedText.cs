/*
 * Fills the attached Text from the string table using StringKey at Start, unless IsDynamic is set,
 * in which case the text is left for other code to fill.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class LocalizedText : MonoBehaviour {
        private Text Text;
        public bool IsDynamic;
        public string StringKey;

        private void Start() {
                Text = gameObject.GetComponent<Text>();
                if (!IsDynamic) {
                        var str = Strings.StringById(StringKey);
                        // A missing key logs an error, reports a custom exception to Crashlytics,
                        // and shows "ERROR!" in place of the text.
                        if (str == null) {
                                Debug.LogError(StringKey + " not found in string resource");
                                Fabric.Crashlytics.Crashlytics.RecordCustomException("NoStringError", StringKey, "no stack");
                                str = "ERROR!";
                        }
                        Text.text = str;
                }
        }
}
