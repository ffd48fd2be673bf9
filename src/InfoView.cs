/*
 * Holds a reference to a Text used for information and has no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfoView : MonoBehaviour {
        public Text Info;
}
