/*
 * At Awake, renders strings, loads persistent and game data, and survives scene changes; Instance
 * lazily builds Data if Awake hasn't run.
 */
using UnityEngine;

public class GameData : MonoBehaviour {
  private static Data _data;

  void Awake() {
    Strings.Render();
    PersistentData.Instance.Load();
    _data = Data.Instance;
    _data.LoadData();

    DontDestroyOnLoad(this);
  }

  public static Data Instance {
    get {
      if (_data == null) {
        _data = new Data();
        _data.LoadData();
      }
      return _data;
    }
  }
}
