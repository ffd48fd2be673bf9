using UnityEngine;

/// <summary>
/// Creates an instance of the prefab named after T (or the given name) from Resources.
/// </summary>
public class Prefab<T> where T : Object {
    public static T Create() {
        return Create(typeof(T).Name);
    }

    public static T Create(string name, string path = "prefabs/") {
        var instance = (GameObject)Object.Instantiate(Resources.Load<GameObject>(path + name));
        if (typeof(T) == typeof(GameObject)) {
            return instance as T;
        }
        return instance.GetComponent(typeof(T)) as T;
    }

    public static T CreatePrefab(string path) {
        return Create(typeof(T).Name, path);
    }

    public static T CreatePrefab(Vector3 position, string path) {
        var instance = CreatePrefab(path);
        var go = instance as GameObject ?? ((Component)(Object)instance).gameObject;
        go.transform.position = position;
        return instance;
    }
}
