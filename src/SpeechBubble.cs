using UnityEngine;

/// <summary>
/// A bubble over a unit holding some content (a face, the experience gained); it pops after its
/// time is up.
/// </summary>
public class SpeechBubble : MonoBehaviour {
    public GameObject Content;
    public float Duration;

    private float _age;

    public static SpeechBubble Show(GameObject content, float duration) {
        SpeechBubble bubble = Prefab<SpeechBubble>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        content.Parent(bubble.Content);
        content.transform.localPosition = Vector3.zero;
        bubble.Duration = duration;
        return bubble;
    }

    private void Update() {
        _age += Time.deltaTime;
        if (Duration > 0f && _age >= Duration) {
            Destroy(gameObject);
        }
    }
}
