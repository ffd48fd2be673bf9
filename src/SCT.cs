using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scrolling combat text: a short message that rises from a spot and is gone after a moment.
/// </summary>
public class SCT : MonoBehaviour {
    readonly float LIFETIME = 1.5f;
    readonly float RISE_PER_SECOND = 100f;

    public Text Message;
    private float _age;

    public static void Show(string message, Color color, GameObject target) {
        Show(message, color, target.transform.position);
    }

    public static void Show(string message, Color color, Vector3 position) {
        SCT sct = Prefab<SCT>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        sct.Message.text = message;
        sct.Message.color = color;
        sct.transform.position = new Vector3(position.x, position.y, Ui.MODAL_LEVEL);
    }

    private void Update() {
        _age += Time.deltaTime;
        transform.position += new Vector3(0f, RISE_PER_SECOND * Time.deltaTime, 0f);
        if (_age >= LIFETIME) {
            Destroy(gameObject);
        }
    }
}
