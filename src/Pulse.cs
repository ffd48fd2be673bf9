/*
 * Makes its object pulse by tweening its scale up and down by Intensity around the scale it had at
 * Start, changing direction every 0.35 s. Destroying the component restores that scale and kills
 * the tween.
 */
using UnityEngine;
using DG.Tweening;

public class Pulse : MonoBehaviour
{
    private Tweener _tween;
    private Vector3 _startingScale;
    private int direction = 1;

    public float Intensity = 0.035f;

    private void Start()
    {
        _startingScale = gameObject.transform.localScale;
        Begin();
    }

    private void Begin()
    {
        // The float overload sets all three axes from x; a starting scale of 1 alternates between
        // 1.035 and 0.965.
        _tween = gameObject.transform.DOScale(_startingScale.x + direction * Intensity, 0.35f).OnComplete(() =>
        {
            direction *= -1;
            Begin();
        });
    }

    private void OnDestroy()
    {
        gameObject.transform.localScale = _startingScale;
        _tween.Kill();
    }
}
