using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Objects made ahead of time and kept inactive until they are wanted.
/// </summary>
public abstract class ObjectPool<T> where T : Component {
    public List<T> Objects = new List<T>();

    public abstract T Create();

    public void Preload(int count) {
        for (int i = 0; i < count; i++) {
            T instance = Create();
            instance.gameObject.SetActive(false);
            Objects.Add(instance);
        }
    }
}
