using DG.Tweening;
using UnityEngine;

/// <summary>
/// One gold coin on the table.
/// </summary>
public class Coin : MonoBehaviour {
    readonly float BURST_RADIUS = 150f;

    /// <summary>
    /// Bursts out of the target to a random spot nearby, then flies onto the gold stack.
    /// </summary>
    public void ExplodeFromTarget(GameObject target) {
        Vector3 origin = target.transform.position;
        transform.position = origin;
        Vector3 burst = origin + new Vector3(Random.Range(-BURST_RADIUS, BURST_RADIUS), Random.Range(-BURST_RADIUS, BURST_RADIUS), 0f);
        transform.DOMove(burst, 0.3f * Timeline.Instance.AnimationMultiplier).OnComplete(() => {
            BattleApp.Instance.GoldStackAnchor.GetComponent<CoinStack>().AddCoin(this);
        });
    }
}
