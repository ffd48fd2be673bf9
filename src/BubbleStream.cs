using DG.Tweening;
using UnityEngine;

/// <summary>
/// A string of small bubbles (XP, gold) that float one after another to a destination and pop
/// there; the stream is gone with its last bubble.
/// </summary>
public class BubbleStream : MonoBehaviour {
    readonly static float TRAVEL_TIME = 0.5f;
    readonly static float INTERVAL = 0.05f;

    public static BubbleStream Create(Vector3 destination, int numBubbles, string spritePath, float size) {
        BubbleStream stream = Prefab<BubbleStream>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        Sprite sprite = Resources.Load<Sprite>(spritePath);

        for (int i = 0; i < numBubbles; i++) {
            GameObject bubble = new GameObject("bubble");
            bubble.AddComponent<SpriteRenderer>().sprite = sprite;
            bubble.transform.SetParent(stream.transform, false);
            bubble.transform.localScale = new Vector3(size, size, 1f);
            bool isLast = i == numBubbles - 1;
            bubble.transform.DOMove(destination, TRAVEL_TIME).SetDelay(i * INTERVAL).OnComplete(() => {
                Destroy(isLast ? stream.gameObject : bubble);
            });
        }
        return stream;
    }
}
