using UnityEngine;

/// <summary>
/// Jolts its object about its resting spot for Duration seconds, puts it back, tells listeners and
/// removes itself.
/// </summary>
public class Shake : MonoBehaviour {
    readonly float STRENGTH = 10f;

    public float Duration = 0.2f;

    public delegate void OnShakeCompleteHandler();
    public event OnShakeCompleteHandler ShakeComplete;

    private Vector3 _origin;
    private float _elapsed;

    private void Start() {
        _origin = transform.localPosition;
    }

    private void Update() {
        _elapsed += Time.deltaTime;
        if (_elapsed >= Duration) {
            transform.localPosition = _origin;
            if (ShakeComplete != null) {
                ShakeComplete();
            }
            Destroy(this);
            return;
        }
        transform.localPosition = _origin + new Vector3(Random.Range(-STRENGTH, STRENGTH), Random.Range(-STRENGTH, STRENGTH), 0f);
    }
}
