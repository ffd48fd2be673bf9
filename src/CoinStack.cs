using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// The pile of coins standing for the hero's gold. Coins are added at once (a loaded game) or fly
/// in one by one; spending gold takes coins off the top.
/// </summary>
public class CoinStack : MonoBehaviour {
    readonly float COIN_HEIGHT = 8f;

    private List<Coin> _coins = new List<Coin>();

    private void Start() {
        BattleApp.Instance.GoldCountUpdated += Instance_GoldCountUpdated;
    }

    private void OnDestroy() {
        BattleApp.Instance.GoldCountUpdated -= Instance_GoldCountUpdated;
    }

    public void AddCoinsImmediately(int count) {
        for (int i = 0; i < count; i++) {
            Coin coin = Prefab<Coin>.CreatePrefab(Sprites.PREFAB_UI_PATH);
            coin.Parent(gameObject);
            coin.transform.localPosition = NextSlot();
            _coins.Add(coin);
        }
    }

    public void AddCoin(Coin coin) {
        Vector3 slot = transform.position + NextSlot();
        _coins.Add(coin);
        coin.transform.DOMove(slot, 0.5f * Timeline.Instance.AnimationMultiplier).OnComplete(() => {
            coin.transform.SetParent(transform, true);
            FMODUnity.RuntimeManager.PlayOneShot(Sounds.COIN);
        });
    }

    Vector3 NextSlot() {
        return new Vector3(0f, _coins.Count * COIN_HEIGHT, 0f);
    }

    void Instance_GoldCountUpdated(int goldAcquired, int newTotalGold) {
        while (_coins.Count > 0 && _coins.Count > newTotalGold) {
            Destroy(_coins[_coins.Count - 1].gameObject);
            _coins.RemoveAt(_coins.Count - 1);
        }
    }
}
