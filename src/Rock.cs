using System;
using UnityEngine;

/// <summary>
/// Rocks its object from side to side about its resting tilt; removing it sets the tilt back.
/// </summary>
public class Rock : MonoBehaviour {
    readonly float ANGLE = 5f;
    readonly float PERIOD = 1f;

    private Quaternion _rest;
    private float _time;

    private void Start() {
        _rest = transform.localRotation;
    }

    private void Update() {
        _time += Time.deltaTime;
        float angle = ANGLE * (float)Math.Sin(_time * 2 * Math.PI / PERIOD);
        transform.localRotation = _rest * Quaternion.Euler(0f, 0f, angle);
    }

    private void OnDestroy() {
        transform.localRotation = _rest;
    }
}
