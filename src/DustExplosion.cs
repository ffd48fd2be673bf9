using DG.Tweening;
using UnityEngine;

/// <summary>
/// A puff of dust where something lands or is hit; it swells and is gone.
/// </summary>
public class DustExplosion : MonoBehaviour {
    public static DustExplosion Show() {
        return Prefab<DustExplosion>.CreatePrefab(Sprites.PREFAB_UI_PATH);
    }

    private void Start() {
        transform.DOScale(1.5f, 0.4f).OnComplete(() => Destroy(gameObject));
    }
}
