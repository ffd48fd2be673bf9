using System;

/// <summary>
/// One shared instance per type, created on first use; Session.Load replaces it with the loaded one.
/// </summary>
[Serializable]
public class Singleton<T> where T : new() {
    protected static T _instance;

    public static T Instance {
        get {
            if (_instance == null) {
                _instance = new T();
            }
            return _instance;
        }
    }
}
