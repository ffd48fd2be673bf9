using DG.Tweening;
using UnityEngine;

/// <summary>
/// Both cubes move by (-2,2,0) and back forever; the two calls are equivalent forms.
/// </summary>
public class Basics : MonoBehaviour {
    public Transform cubeA, cubeB;

    void Start ()
    {
        // Only do this once REALLY (for example within a singleton)
        DOTween.Init(false, true, LogBehaviour.ErrorsOnly);
        // Right to left then yoyo back
        cubeA.DOMove(new Vector3(-2, 2, 0), 1f).SetRelative().SetLoops(-1, LoopType.Yoyo);
        // Alternate syntax
        DOTween.To(() => cubeB.position, x => cubeB.position = x, new Vector3(-2, 2, 0), 1).SetRelative().SetLoops(-1, LoopType.Yoyo);
    }
}
