// Stand-in for Unity's API: GameObject (components, activation, Find).
using System;
using System.Collections.Generic;

namespace UnityEngine {
    public sealed class GameObject : Object {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfValue = true;
        internal bool isAsset;
        internal bool dontDestroyOnLoad;
        internal Transform transformValue;
        internal readonly long serial = ++created;
        static long created;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }
        public GameObject(string name, params Type[] components) : this(name, false) {
            foreach (var t in components) AddComponent(t);
        }
        internal GameObject(string name, bool asset) {
            this.name = name;
            isAsset = asset;
            // Every object gets a RectTransform in this stub, where Unity gives a plain Transform
            // to objects that are not UI, so a check for RectTransform succeeds on every object
            // here.
            transformValue = new RectTransform();
            transformValue.gameObjectValue = this;
            components.Add(transformValue);
            if (!asset) Engine.roots.Add(this);
        }

        public GameObject gameObject => this;
        public Transform transform { get { Engine.Check(this); return transformValue; } }
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public bool CompareTag(string t) => tag == t;

        public bool activeSelf => activeSelfValue;
        public bool activeInHierarchy {
            get {
                if (isAsset || destroyed) return false;
                for (var t = transformValue; t != null; t = t.parentValue)
                    if (!t.gameObjectValue.activeSelfValue) return false;
                return true;
            }
        }

        public void SetActive(bool value) {
            Engine.Check(this);
            if (activeSelfValue == value) return;
            bool was = activeInHierarchy;
            activeSelfValue = value;
            bool now = activeInHierarchy;
            if (was != now) Engine.ActivationChanged(this, now);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type componentType) {
            Engine.Check(this);
            return Engine.AddComponent(this, componentType);
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type) {
            Engine.Check(this);
            foreach (var c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public bool TryGetComponent<T>(out T component) { component = GetComponent<T>(); return component != null; }
        public T[] GetComponents<T>() => GetComponentsInChildren<T>(true, false).ToArray();
        public Component[] GetComponents(Type type) {
            var list = new List<Component>();
            foreach (var c in components) if (!c.destroyed && type.IsInstanceOfType(c)) list.Add(c);
            return list.ToArray();
        }

        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
        public T GetComponentInChildren<T>(bool includeInactive) {
            var all = GetComponentsInChildren<T>(includeInactive, true);
            return all.Count > 0 ? all[0] : default;
        }
        public Component GetComponentInChildren(Type type) => GetComponentInChildren(type, false);
        public Component GetComponentInChildren(Type type, bool includeInactive) {
            foreach (var c in GetComponentsInChildren<Component>(includeInactive, true))
                if (type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive) => GetComponentsInChildren<T>(includeInactive, true).ToArray();
        public void GetComponentsInChildren<T>(List<T> results) { results.Clear(); results.AddRange(GetComponentsInChildren<T>(false, true)); }

        internal List<T> GetComponentsInChildren<T>(bool includeInactive, bool recurse) {
            Engine.Check(this);
            var list = new List<T>();
            Collect(this, list, includeInactive, recurse);
            return list;
        }
        static void Collect<T>(GameObject go, List<T> list, bool includeInactive, bool recurse) {
            if (go.destroyed || (!includeInactive && recurse && !go.activeInHierarchy && !go.isAsset)) return;
            foreach (var c in go.components) if (!c.destroyed && c is T t) list.Add(t);
            if (!recurse) return;
            foreach (var child in go.transformValue.children.ToArray()) Collect(child.gameObjectValue, list, includeInactive, true);
        }

        public T GetComponentInParent<T>() {
            Engine.Check(this);
            for (var t = transformValue; t != null; t = t.parentValue) {
                if (!t.gameObjectValue.activeInHierarchy && !isAsset) continue;
                foreach (var c in t.gameObjectValue.components) if (!c.destroyed && c is T r) return r;
            }
            return default;
        }
        public T[] GetComponentsInParent<T>(bool includeInactive = false) {
            var list = new List<T>();
            for (var t = transformValue; t != null; t = t.parentValue) {
                if (!includeInactive && !t.gameObjectValue.activeInHierarchy && !isAsset) continue;
                foreach (var c in t.gameObjectValue.components) if (!c.destroyed && c is T r) list.Add(r);
            }
            return list.ToArray();
        }

        public static GameObject Find(string name) {
            if (name.Contains("/")) {
                var parts = name.TrimStart('/').Split(new[] { '/' }, 2);
                foreach (var go in Engine.AllObjects())
                    if (go.transformValue.parentValue == null && go.name == parts[0]) {
                        var t = go.transformValue.Find(parts[1]);
                        if (t != null && t.gameObjectValue.activeInHierarchy) return t.gameObjectValue;
                    }
                return null;
            }
            foreach (var go in Engine.AllObjects()) if (go.name == name) return go;
            return null;
        }
        public static GameObject FindWithTag(string tag) {
            // An unmatched tag gives null here whether or not the tag exists. Unity throws when
            // the tag is not defined in the project.
            foreach (var go in Engine.AllObjects()) if (go.tag == tag) return go;
            return null;
        }
    }
}
