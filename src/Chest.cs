using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Treasure chest: drops in, shows its lid closed or open, and slides away when dismissed.
/// </summary>
public class Chest : MonoBehaviour {
    public Image ClosedChest;
    public Image OpenChest;

    public static Chest Show() {
        var chest = Prefab<Chest>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        chest.Close();
        return chest;
    }

    public void AnimateIn() {
        transform.localScale = Vector3.zero;
        transform.DOScale(1f, 0.5f).SetEase(Ease.OutBack);
    }

    public void Open() {
        ClosedChest.gameObject.SetActive(false);
        OpenChest.gameObject.SetActive(true);
    }

    public void Close() {
        ClosedChest.gameObject.SetActive(true);
        OpenChest.gameObject.SetActive(false);
    }

    public void Dismiss() {
        transform.DOScale(0f, 0.4f).SetEase(Ease.InBack);
    }
}
