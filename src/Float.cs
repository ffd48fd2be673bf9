using System;
using UnityEngine;

/// <summary>
/// Bobs its object gently up and down; removing it takes the bob back off. The bob is added to the
/// object's position, so moves made meanwhile are kept.
/// </summary>
public class Float : MonoBehaviour {
    readonly float HEIGHT = 10f;
    readonly float PERIOD = 2f;

    private float _offset;
    private float _time;

    private void Update() {
        _time += Time.deltaTime;
        SetOffset(HEIGHT * (float)Math.Sin(_time * 2 * Math.PI / PERIOD));
    }

    private void OnDestroy() {
        SetOffset(0f);
    }

    void SetOffset(float offset) {
        transform.localPosition += new Vector3(0f, offset - _offset, 0f);
        _offset = offset;
    }
}
