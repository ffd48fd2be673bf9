// Stand-in for Unity's player loop: object lifecycle, frames on a virtual clock, coroutines, scene loads, input for the console player.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine {
    /// <summary>
    /// Runs a headless imitation of Unity's player loop on a virtual clock. AddComponent and Clone
    /// build objects, call Awake and OnEnable, and queue behaviours for Start. The next Frame runs
    /// those Starts, then Update, coroutines, LateUpdate, end-of-frame coroutines and queued
    /// destroys. A scene request waits for the next Frame, which destroys the roots not kept across
    /// loads and calls SceneBuilder. Tap and Swipe deliver pointer events straight to handler
    /// objects found up the parent chain. IsBusy reports whether starts, loads, destroys, waiting
    /// coroutines or registered checks are still pending.
    /// </summary>
    public static class Engine {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
        static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static readonly List<Type> wiringChain = new List<Type>();
        static string pendingScene;
        internal static string activeScene = "";

        /// Builds the root objects of the named scene; the player registers it.
        public static Action<string> SceneBuilder;
        /// Anything that keeps the game from being idle (tweens, the game's queue) registers here.
        public static readonly List<Func<bool>> BusyChecks = new List<Func<bool>>();
        /// Run each frame after the MonoBehaviours' Update (e.g. tween stand-ins).
        public static readonly List<Action> FrameHooks = new List<Action>();
        /// Run by Reset (stand-ins clearing their own state).
        public static readonly List<Action> ResetHooks = new List<Action>();
        /// Where Debug writes; null silences it.
        public static System.IO.TextWriter Log = Console.Error;

        /// Drops every object (they compare equal to null afterwards, without callbacks), coroutines and the clock.
        public static void Reset() {
            var all = new List<GameObject>();
            foreach (var r in roots) Walk(r, all, false);
            foreach (var g in all) { g.destroyed = true; foreach (var c in g.components) c.destroyed = true; }
            roots.Clear(); coroutines.Clear(); pendingStart.Clear(); destroyQueue.Clear();
            pendingScene = null; activeScene = "";
            Time.Reset(); Input.Reset(); Resources.Clear(); Application.ClearListeners();
            EventSystem.current = null;
            foreach (var h in ResetHooks.ToArray()) h();
        }

        // ---------- queries for the player ----------

        /// Active GameObjects in hierarchy order: roots in creation order, depth first.
        public static List<GameObject> AllObjects() {
            var list = new List<GameObject>();
            foreach (var r in roots.ToArray()) Walk(r, list, true);
            return list;
        }
        static void Walk(GameObject go, List<GameObject> list, bool activeOnly) {
            if (go.destroyed || (activeOnly && !go.activeSelfValue)) return;
            list.Add(go);
            foreach (var c in go.transformValue.children.ToArray()) Walk(c.gameObjectValue, list, activeOnly);
        }
        internal static List<Transform> RootTransforms() => roots.ConvertAll(g => g.transformValue);

        /// The newest active object of that name, or null.
        public static GameObject Find(string name) {
            GameObject found = null;
            foreach (var g in AllObjects()) if (g.name == name && (found == null || g.serial > found.serial)) found = g;
            return found;
        }

        public static bool CanTap(GameObject go) {
            if (!go.activeInHierarchy || !Raycastable(go)) return false;
            var b = go.GetComponent<Button>();
            if (b != null) return b.isActiveAndEnabled && b.IsInteractable();
            return Handlers<IPointerClickHandler>(go).Count + Handlers<IPointerDownHandler>(go).Count + Handlers<IPointerUpHandler>(go).Count > 0;
        }
        public static bool CanSwipe(GameObject go) =>
            go.activeInHierarchy && Raycastable(go) && (Handlers<IDragHandler>(go).Count + Handlers<IEndDragHandler>(go).Count + Handlers<IBeginDragHandler>(go).Count > 0);

        static bool Raycastable(GameObject go) {
            for (var t = go.transformValue; t != null; t = t.parentValue) {
                var g = t.gameObjectValue.GetComponent<CanvasGroup>();
                if (g != null && !g.blocksRaycasts) return false;
                if (g != null && g.ignoreParentGroups) break;
            }
            return true;
        }

        static List<T> Handlers<T>(GameObject go) where T : class {
            var list = new List<T>();
            foreach (var c in go.components) if (c is T h && !c.destroyed && (!(c is Behaviour b) || b.isActiveAndEnabled)) list.Add(h);
            return list;
        }
        // Like Unity's ExecuteEvents.ExecuteHierarchy: the first object up the parents that handles T.
        static GameObject HandlerObject<T>(GameObject go) where T : class {
            for (var t = go.transformValue; t != null; t = t.parentValue)
                if (Handlers<T>(t.gameObjectValue).Count > 0) return t.gameObjectValue;
            return null;
        }
        static void Execute<T>(GameObject target, Action<T> call) where T : class {
            if (target == null) return;
            foreach (var h in Handlers<T>(target)) Guard(() => call(h));
        }

        static Vector2 ScreenPoint(GameObject go) {
            var cam = Camera.main;
            if (cam == null) return new Vector2(Screen.width / 2f, Screen.height / 2f);
            return cam.WorldToScreenPoint(go.transformValue.position);
        }

        /// A click on the object: pointer down, up and click, as Unity's input module sends them.
        public static void Tap(GameObject go) {
            var es = EventSystem.Current();
            var pos = ScreenPoint(go);
            Input.mousePosition = pos;
            var data = new PointerEventData(es) { position = pos, pressPosition = pos, clickCount = 1, clickTime = Time.unscaledTime, pointerCurrentRaycast = new RaycastResult { gameObject = go } };
            es.SetSelectedGameObject(go);
            var down = HandlerObject<IPointerDownHandler>(go);
            var click = HandlerObject<IPointerClickHandler>(go);
            data.pointerPress = down ?? click;
            data.rawPointerPress = go;
            data.eligibleForClick = true;
            Input.mouseButtons[0] = true;
            Execute<IPointerDownHandler>(down, h => h.OnPointerDown(data));
            Input.mouseButtons[0] = false;
            Execute<IPointerUpHandler>(data.pointerPress, h => h.OnPointerUp(data));
            if (click != null && click == data.pointerPress) Execute<IPointerClickHandler>(click, h => h.OnPointerClick(data));
            if (EventSystem.current != null && EventSystem.current.currentSelectedGameObject == go) EventSystem.current.SetSelectedGameObject(null);
        }

        /// A drag across the object to the screen's edge in that direction, a frame between moves.
        public static void Swipe(GameObject go, bool right) {
            var es = EventSystem.Current();
            var start = ScreenPoint(go);
            var end = new Vector2(right ? Screen.width : 0f, start.y);
            const int steps = 6;
            var data = new PointerEventData(es) { position = start, pressPosition = start, pointerCurrentRaycast = new RaycastResult { gameObject = go } };
            var down = HandlerObject<IPointerDownHandler>(go);
            var drag = HandlerObject<IDragHandler>(go) ?? HandlerObject<IEndDragHandler>(go) ?? HandlerObject<IBeginDragHandler>(go);
            data.pointerPress = down;
            data.pointerDrag = drag;
            data.rawPointerPress = go;
            Input.mousePosition = start;
            Input.mouseButtons[0] = true;
            Execute<IPointerDownHandler>(down, h => h.OnPointerDown(data));
            data.dragging = true;
            data.eligibleForClick = false;
            Execute<IBeginDragHandler>(drag, h => h.OnBeginDrag(data));
            for (int i = 1; i <= steps; i++) {
                var p = Vector2.Lerp(start, end, i / (float)steps);
                data.delta = p - data.position;
                data.position = p;
                Input.mousePosition = p;
                Execute<IDragHandler>(drag, h => h.OnDrag(data));
                Frame();
            }
            Input.mouseButtons[0] = false;
            data.delta = Vector2.zero;
            Execute<IPointerUpHandler>(down, h => h.OnPointerUp(data));
            data.dragging = false;
            Execute<IEndDragHandler>(drag, h => h.OnEndDrag(data));
        }

        /// Input.GetKeyDown(key) reports the key during the next frame.
        public static void PressKey(KeyCode key) => Input.pressed.Add(key);

        public static bool IsBusy {
            get {
                if (pendingScene != null || destroyQueue.Count > 0) return true;
                if (pendingStart.Exists(m => !m.destroyed && !m.started && m.isActiveAndEnabled)) return true;
                foreach (var c in coroutines) {
                    if (c.done || Object.IsNull(c.owner)) continue;
                    if (c.wait is WaitForSeconds || (c.wait == null && c.idleFrames <= 3) || (c.wait is AsyncOperation op && !op.isDone) || (c.wait is Coroutine child && child.done)) return true;
                }
                foreach (var check in BusyChecks.ToArray()) if (check()) return true;
                return false;
            }
        }

        // ---------- the frame ----------

        public static void Frame(float dt = 1f / 30) {
            Time.Advance(dt);
            if (pendingScene != null) LoadSceneNow();
            Input.BeginFrame();
            RunStarts();
            foreach (var mb in Behaviours()) if (mb.started && mb.isActiveAndEnabled) Send(mb, "Update");
            foreach (var h in FrameHooks.ToArray()) Guard(h);
            RunCoroutines(false);
            foreach (var mb in Behaviours()) if (mb.started && mb.isActiveAndEnabled) Send(mb, "LateUpdate");
            RunCoroutines(true);
            RunDestroyQueue();
            Input.EndFrame();
        }

        static List<MonoBehaviour> Behaviours() {
            var list = new List<MonoBehaviour>();
            foreach (var go in AllObjects()) foreach (var c in go.components) if (c is MonoBehaviour mb) list.Add(mb);
            return list;
        }

        static void RunStarts() {
            for (int i = 0; i < pendingStart.Count; i++) {
                var mb = pendingStart[i];
                if (mb.destroyed || mb.started) { pendingStart.RemoveAt(i--); continue; }
                if (!mb.isActiveAndEnabled) continue;
                mb.started = true;
                pendingStart.RemoveAt(i--);
                Send(mb, "Start");
            }
        }

        internal static void Guard(Action a) {
            try { a(); } catch (Exception e) { Debug.LogException(e is TargetInvocationException t && t.InnerException != null ? t.InnerException : e); }
        }

        static MethodInfo Message(Type type, string name) {
            if (methods.TryGetValue((type, name), out var m)) return m;
            for (var t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            return methods[(type, name)] = m;
        }

        /// <summary>
        /// Any message whose method returns an IEnumerator is started as a coroutine, including
        /// Awake and Update, whereas Unity allows this for Start but not for Awake or Update.
        /// </summary>
        internal static void Send(MonoBehaviour mb, string message) {
            var m = Message(mb.GetType(), message);
            if (m == null) return;
            Guard(() => {
                var r = m.Invoke(mb, null);
                if (r is IEnumerator e && !mb.destroyed) mb.StartCoroutine(e);
            });
        }

        // ---------- lifecycle ----------

        internal static void Check(Object o) {
            if (o.destroyed) throw new MissingReferenceException("The object of type '" + o.GetType().Name + "' has been destroyed but you are still trying to access it.");
        }

        /// Like a scene file: adds T, lets assign set its fields, wires the fields still null, then Awake.
        public static T AddComponent<T>(GameObject go, Action<T> assign) where T : Component => (T)AddComponent(go, typeof(T), c => assign((T)c));

        internal static Component AddComponent(GameObject go, Type type, Action<Component> assign = null) {
            if (typeof(Transform).IsAssignableFrom(type)) return go.transformValue;
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var t in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                    if (t != null && go.GetComponent(t) == null) AddComponent(go, t);
            if (type.Assembly != typeof(Object).Assembly)
                foreach (var t in CodeScan.SelfComponents(type))
                    if (go.GetComponent(t) == null) AddComponent(go, t);
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObjectValue = go;
            go.components.Add(c);
            assign?.Invoke(c);
            Wire(c);
            if (c is MonoBehaviour mb && go.activeInHierarchy && !mb.destroyed) Awaken(mb);
            return c;
        }

        static void Awaken(MonoBehaviour mb) {
            mb.awoken = true;
            Send(mb, "Awake");
            if (mb.destroyed) return;
            if (mb.enabledValue && mb.gameObjectValue.activeInHierarchy) Send(mb, "OnEnable");
            pendingStart.Add(mb);
        }

        internal static void ActivationChanged(GameObject go, bool active) {
            var subtree = new List<GameObject> { go };
            foreach (var child in go.transformValue.children.ToArray()) Walk(child.gameObjectValue, subtree, true);
            foreach (var g in subtree) {
                if (!active) StopCoroutines(c => c.owner.gameObjectValue == g);
                foreach (var c in g.components.ToArray()) {
                    if (!(c is MonoBehaviour mb) || mb.destroyed || g.activeInHierarchy != active) continue;
                    if (active && !mb.awoken) Awaken(mb);
                    else if (mb.awoken && mb.enabledValue) Send(mb, active ? "OnEnable" : "OnDisable");
                }
            }
        }

        internal static bool IsSerialized(FieldInfo f) =>
            !f.IsStatic && !f.IsInitOnly && !f.IsLiteral && !f.IsDefined(typeof(NonSerializedAttribute))
            && (f.IsPublic || f.IsDefined(typeof(SerializeField)));

        // A prefab's wiring: each null serialized reference that the code never assigns gets a child object named
        // after the field; the null elements of arrays of references are wired alike (an unsized array gets ArrayLength).
        const int ArrayLength = 6;
        static void Wire(Component c) {
            if (wiringChain.Count >= 6) return;
            wiringChain.Add(c.GetType());
            try {
                for (var t = c.GetType(); t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
                        if (!IsSerialized(f)) continue;
                        var ft = f.FieldType;
                        var value = f.GetValue(c);
                        if (ft.IsArray) {
                            var et = ft.GetElementType();
                            bool wired = Wireable(et) && !CodeScan.AssignedByCode(f);
                            var array = (Array)value ?? Array.CreateInstance(et, wired ? ArrayLength : 0);
                            for (int i = 0; wired && i < array.Length; i++)
                                if (array.GetValue(i) == null) array.SetValue(WireChild(c, f, et, f.Name + i), i);
                            f.SetValue(c, array);
                        } else if (value != null) continue;
                        else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(ft));
                        else if (Wireable(ft) && !CodeScan.AssignedByCode(f)) f.SetValue(c, WireChild(c, f, ft, f.Name));
                    }
            } finally { wiringChain.RemoveAt(wiringChain.Count - 1); }
        }

        static bool Wireable(Type t) =>
            t == typeof(GameObject) || (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters && !wiringChain.Contains(t));

        static Object WireChild(Component owner, FieldInfo f, Type type, string name) {
            var child = NewChild(owner.gameObjectValue, name);
            foreach (var extra in CodeScan.FieldComponents(f)) if (child.GetComponent(extra) == null) AddComponent(child, extra);
            if (type == typeof(GameObject)) return child;
            return child.GetComponent(type) ?? AddComponent(child, type);
        }

        static GameObject NewChild(GameObject parent, string name) {
            var go = new GameObject(name, true) { isAsset = parent.isAsset };
            go.transformValue.parentValue = parent.transformValue;
            parent.transformValue.children.Add(go.transformValue);
            return go;
        }

        internal static GameObject NewAsset(string name) => new GameObject(name, true);

        // ---------- destruction ----------

        internal static void QueueDestroy(Object obj, float delay) => destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));

        static void RunDestroyQueue() {
            for (int pass = 0; pass < 10; pass++) {
                var ready = destroyQueue.FindAll(e => e.Value <= Time.time + 1e-5f);
                if (ready.Count == 0) return;
                destroyQueue.RemoveAll(e => e.Value <= Time.time + 1e-5f);
                foreach (var e in ready) DestroyNow(e.Key);
            }
        }

        internal static void DestroyNow(Object obj) {
            if (obj.destroyed) return;
            if (obj is GameObject go) {
                var all = new List<GameObject>();
                Walk(go, all, false);
                foreach (var g in all)
                    foreach (var c in g.components.ToArray())
                        if (c is MonoBehaviour mb && mb.awoken && mb.isActiveAndEnabled) Send(mb, "OnDisable");
                foreach (var g in all)
                    foreach (var c in g.components.ToArray())
                        if (c is MonoBehaviour mb && mb.awoken) Send(mb, "OnDestroy");
                var t = go.transformValue;
                if (t.parentValue != null) t.parentValue.children.Remove(t); else roots.Remove(go);
                foreach (var g in all) {
                    g.destroyed = true;
                    foreach (var c in g.components) c.destroyed = true;
                }
                StopCoroutines(c => c.owner.destroyed);
            } else if (obj is Component c) {
                if (c is MonoBehaviour mb && mb.awoken) {
                    if (mb.isActiveAndEnabled) Send(mb, "OnDisable");
                    Send(mb, "OnDestroy");
                }
                c.gameObjectValue.components.Remove(c);
                c.destroyed = true;
                StopCoroutines(r => r.owner == c);
            } else obj.destroyed = true;
        }

        // ---------- Instantiate ----------

        internal static Object Clone(Object original, Transform parent, bool worldSpace, Action<Transform> place) {
            if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            var src = original as GameObject ?? (original as Component)?.gameObjectValue;
            if (src == null) {
                var copy = (Object)Activator.CreateInstance(original.GetType(), true);
                CopyFields(original, copy, new Dictionary<Object, Object>());
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>();
            var root = CloneTree(src, map);
            root.name = src.name + "(Clone)";
            foreach (var pair in map) if (pair.Key is Component sc && !(sc is Transform)) CopyFields(sc, (Component)pair.Value, map);
            var all = new List<GameObject>();
            Walk(root, all, false);
            foreach (var g in all) g.isAsset = false;
            var rt = root.transformValue;
            if (parent != null) { rt.parentValue = parent; parent.children.Add(rt); } else roots.Add(root);
            if ((worldSpace || parent == null) && !src.isAsset) { rt.position = src.transformValue.position; rt.rotation = src.transformValue.rotation; }
            place?.Invoke(rt);
            if (root.activeInHierarchy) {
                foreach (var g in all)
                    foreach (var c in g.components.ToArray())
                        if (c is MonoBehaviour mb && !mb.awoken && !mb.destroyed && g.activeInHierarchy) Awaken(mb);
            }
            return map[original];
        }

        static GameObject CloneTree(GameObject s, Dictionary<Object, Object> map) {
            var g = new GameObject(s.name, true) { activeSelfValue = s.activeSelfValue, tag = s.tag, layer = s.layer };
            map[s] = g;
            var st = (RectTransform)s.transformValue;
            var t = (RectTransform)g.transformValue;
            map[st] = t;
            t.localPosition = st.localPosition; t.localRotation = st.localRotation; t.localScale = st.localScale;
            t.sizeDelta = st.sizeDelta; t.anchorMin = st.anchorMin; t.anchorMax = st.anchorMax; t.pivot = st.pivot;
            foreach (var c in s.components) {
                if (c is Transform || c.destroyed) continue;
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.gameObjectValue = g;
                if (c is Behaviour b) ((Behaviour)n).enabledValue = b.enabledValue;
                g.components.Add(n);
                map[c] = n;
            }
            foreach (var child in s.transformValue.children) {
                if (child.destroyed) continue;
                var cg = CloneTree(child.gameObjectValue, map);
                cg.transformValue.parentValue = t;
                t.children.Add(cg.transformValue);
            }
            return g;
        }

        static void CopyFields(Object src, Object dst, Dictionary<Object, Object> map) {
            for (var t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType) {
                bool engine = t.Assembly == typeof(Object).Assembly;
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
                    // UnityEvent fields are skipped, so a clone keeps whatever listeners its
                    // constructor gives it and not the source's persistent listeners, which
                    // Unity's Instantiate copies.
                    if (f.IsInitOnly || (!engine && !IsSerialized(f)) || typeof(Events.UnityEventBase).IsAssignableFrom(f.FieldType)) continue;
                    f.SetValue(dst, CopyValue(f.GetValue(src), map));
                }
            }
        }

        static object CopyValue(object v, Dictionary<Object, Object> map) {
            if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
            if (v is Array a) {
                var copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) copy.SetValue(CopyValue(a.GetValue(i), map), i);
                return copy;
            }
            if (v is IList l && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>)) {
                var copy = (IList)Activator.CreateInstance(v.GetType());
                foreach (var e in l) copy.Add(CopyValue(e, map));
                return copy;
            }
            return v;
        }

        // ---------- coroutines and Invoke ----------

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine) {
            if (routine == null) { Debug.LogError("Coroutine routine is null"); return null; }
            if (!owner.gameObjectValue.activeInHierarchy) {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = owner, root = routine };
            co.stack.Push(routine);
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        static void Advance(Coroutine co) {
            co.wait = null;
            while (!co.done) {
                if (co.stack.Count == 0) { co.done = true; break; }
                var top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { co.done = true; Debug.LogException(e); break; }
                if (co.done) break;
                if (!more) { co.stack.Pop(); continue; }
                var y = top.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                co.wait = y;
                co.frame = Time.frameCount;
                co.idleFrames = y == null ? co.idleFrames + 1 : 0;
                if (y is WaitForSeconds w) co.resumeAt = Time.time + w.seconds;
                return;
            }
            coroutines.Remove(co);
        }

        static void RunCoroutines(bool endOfFrame) {
            foreach (var co in coroutines.ToArray()) {
                if (co.done) continue;
                if (Object.IsNull(co.owner) || !co.owner.gameObjectValue.activeInHierarchy) { co.done = true; continue; }
                bool ready;
                if (co.wait is WaitForEndOfFrame) ready = endOfFrame;
                else if (endOfFrame || Time.frameCount <= co.frame) ready = false;
                else if (co.wait is WaitForSeconds) ready = Time.time + 1e-5f >= co.resumeAt;
                else if (co.wait is Coroutine child) ready = child.done;
                else if (co.wait is AsyncOperation op) ready = op.isDone;
                else ready = true;
                if (ready) Advance(co);
            }
            coroutines.RemoveAll(c => c.done);
        }

        internal static void StopCoroutines(Predicate<Coroutine> match) {
            foreach (var c in coroutines) if (match(c)) c.done = true;
            coroutines.RemoveAll(c => c.done);
        }

        // ---------- scenes ----------

        internal static void RequestScene(string name) => pendingScene = name;

        static void LoadSceneNow() {
            var name = pendingScene;
            pendingScene = null;
            foreach (var r in roots.ToArray()) if (!r.dontDestroyOnLoad) DestroyNow(r);
            destroyQueue.RemoveAll(e => Object.IsNull(e.Key));
            activeScene = name;
            SceneBuilder?.Invoke(name);
        }
    }
}
