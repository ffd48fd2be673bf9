using UnityEngine;

/// <summary>
/// Runs coroutines for code that is not a MonoBehaviour; it outlives scene loads.
/// </summary>
public class CoroutineHandler : MonoBehaviour {
    private static CoroutineHandler _instance;

    public static CoroutineHandler Instance {
        get {
            if (_instance == null) {
                var go = new GameObject("CoroutineHandler");
                DontDestroyOnLoad(go);
                _instance = go.AddComponent<CoroutineHandler>();
            }
            return _instance;
        }
    }
}
