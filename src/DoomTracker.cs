using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The Doom! track of a battle: each Doom card raises it by a token. It sits at the battle's doom
/// anchor and is cleared when the battle ends.
/// </summary>
public class DoomTracker : MonoBehaviour {
    public Text Title;
    public Text Tokens;
    public int TokenCount;

    private static DoomTracker _instance;

    public static DoomTracker Instance {
        get {
            if (_instance == null) {
                _instance = Prefab<DoomTracker>.CreatePrefab(Sprites.PREFAB_UI_PATH);
                _instance.Parent(BattleApp.Instance.DoomAnchor);
                _instance.Title.text = Strings.DOOM;
                _instance.Sync();
                BattleApp.Instance.BattleFinished += _instance.Instance_BattleFinished;
            }
            return _instance;
        }
    }

    public void AddToken() {
        TokenCount++;
        Sync();
    }

    void Sync() {
        Tokens.text = TokenCount.ToString();
    }

    void Instance_BattleFinished() {
        BattleApp.Instance.BattleFinished -= Instance_BattleFinished;
        Destroy(gameObject);
        _instance = null;
    }
}
