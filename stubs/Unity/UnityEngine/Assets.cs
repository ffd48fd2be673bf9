// Stand-in for Unity's API: Resources, the asset types (Sprite, TextAsset, AudioClip) and the built-in components (Camera, SpriteRenderer, Animator, AudioSource).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {
    public static class Resources {
        static readonly Dictionary<(string, Type), Object> cache = new Dictionary<(string, Type), Object>();
        static readonly Dictionary<string, Type> gameTypes = new Dictionary<string, Type>();

        internal static void Clear() => cache.Clear();

        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
        public static Object Load(string path) => Load(path, typeof(Object));
        public static Object Load(string path, Type systemTypeInstance) {
            var key = (path, systemTypeInstance);
            if (cache.TryGetValue(key, out var hit) && hit) return hit;
            return cache[key] = Find(path, systemTypeInstance);
        }
        /// <summary>
        /// This does nothing here; Unity's version frees unreferenced assets and returns an
        /// AsyncOperation.
        /// </summary>
        public static void UnloadUnusedAssets() { }

        static Object Find(string path, Type type) {
            var leaf = path.Substring(path.LastIndexOf('/') + 1);
            if (type == typeof(TextAsset) || type == typeof(Object)) {
                var file = TextFile(path);
                if (file != null) return new TextAsset(File.ReadAllText(file)) { name = leaf };
                if (type == typeof(TextAsset)) return null;
            }
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type) || type == typeof(Object)) {
                var game = GameType(leaf);
                if (type == typeof(Object) && game == null) return null;
                // A prefab is made here even when no such asset exists, whereas Unity returns null
                // for a missing path.
                var prefab = Engine.NewAsset(leaf);
                if (game != null) prefab.AddComponent(game);
                foreach (var asm in GameAssemblies())
                    foreach (var t in CodeScan.PrefabComponents(asm, leaf)) if (prefab.GetComponent(t) == null) prefab.AddComponent(t);
                return type == typeof(GameObject) || type == typeof(Object) ? prefab : (Object)prefab.GetComponent(type);
            }
            // Other types get a blank instance named after the path, where Unity would give null
            // when nothing is found.
            if (type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null) return null;
            var asset = (Object)Activator.CreateInstance(type);
            asset.name = leaf;
            return asset;
        }

        static string TextFile(string path) {
            var full = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            var dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir)) return null;
            foreach (var f in Directory.GetFiles(dir))
                if (Path.GetFileNameWithoutExtension(f) == Path.GetFileName(full)) return f;
            return null;
        }

        /// The loaded assemblies built against this one (the game's).
        static IEnumerable<Assembly> GameAssemblies() {
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                if (!asm.IsDynamic && Array.Exists(asm.GetReferencedAssemblies(), a => a.Name == typeof(Object).Assembly.GetName().Name)) yield return asm;
        }

        /// The game's MonoBehaviour named like the prefab, in any loaded assembly other than this one.
        static Type GameType(string name) {
            if (gameTypes.TryGetValue(name, out var found)) return found;
            foreach (var asm in GameAssemblies()) {
                Type[] types;
                try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (var t in types)
                    if (t != null && t.Name == name && !t.IsAbstract && !t.IsGenericTypeDefinition && typeof(MonoBehaviour).IsAssignableFrom(t)) found = t;
                if (found != null) break;
            }
            return gameTypes[name] = found;
        }
    }

    public class TextAsset : Object {
        public TextAsset() : this("") { }
        public TextAsset(string text) { this.text = text; }
        public string text { get; }
        public byte[] bytes => System.Text.Encoding.UTF8.GetBytes(text);
        public override string ToString() => text;
    }

    public class Texture : Object {
        public int width { get; set; } = 1;
        public int height { get; set; } = 1;
    }
    public class Texture2D : Texture {
        public Texture2D() { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Sprite : Object {
        public Texture2D texture { get; set; } = new Texture2D();
        public Rect rect => new Rect(0, 0, texture.width, texture.height);
    }

    public class AudioClip : Object {
        /// <summary>
        /// This is always 0 here; Unity gives the clip's length in seconds.
        /// </summary>
        public float length => 0f;
    }

    public class Camera : Behaviour {
        public bool orthographic { get; set; } = true;
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public Color backgroundColor { get; set; } = Color.black;
        public float aspect => pixelHeight == 0 ? 1f : (float)pixelWidth / pixelHeight;
        public int pixelWidth => Screen.width;
        public int pixelHeight => Screen.height;

        /// The enabled camera tagged "MainCamera" (or named "Main Camera").
        public static Camera main {
            get {
                foreach (var go in Engine.AllObjects()) {
                    // Unity's Camera.main goes by the MainCamera tag alone; this stub also accepts
                    // an object named "Main Camera".
                    if (go.tag != "MainCamera" && go.name != "Main Camera") continue;
                    var cam = go.GetComponent<Camera>();
                    if (cam != null && cam.enabled) return cam;
                }
                return null;
            }
        }

        float HalfHeight(float depth) => orthographic ? orthographicSize : depth * (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);

        public Vector3 ScreenToWorldPoint(Vector3 p) => ViewportToWorldPoint(new Vector3(p.x / pixelWidth, p.y / pixelHeight, p.z));
        public Vector3 ViewportToWorldPoint(Vector3 v) {
            var h = HalfHeight(v.z);
            var local = new Vector3((v.x * 2 - 1) * h * aspect, (v.y * 2 - 1) * h, v.z);
            return transform.position + transform.rotation * local;
        }
        public Vector3 WorldToViewportPoint(Vector3 p) {
            var local = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            var h = HalfHeight(local.z);
            if (h == 0) h = 1;
            return new Vector3((local.x / (h * aspect) + 1) / 2, (local.y / h + 1) / 2, local.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 p) {
            var v = WorldToViewportPoint(p);
            return new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z);
        }
    }

    public class Renderer : Component {
        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
    }

    public class SpriteRenderer : Renderer {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public bool flipY { get; set; }
    }

    public class Animator : Behaviour {
        public float speed { get; set; } = 1f;
        public string currentState { get; private set; }
        public void Play(string stateName) => currentState = stateName;
        public void Play(string stateName, int layer) => Play(stateName);
        /// <summary>
        /// Both ignore their arguments here; Unity's Animator would set the parameter.
        /// </summary>
        public void SetTrigger(string name) { }
        public void SetBool(string name, bool value) { }
    }

    public class AudioSource : Behaviour {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop or Pause; in Unity it turns false when a non-looping
        /// clip ends.
        /// </summary>
        public void Play() => isPlaying = clip != null;
        public void Stop() => isPlaying = false;
        public void Pause() => isPlaying = false;
        public void PlayOneShot(AudioClip clip) { }
    }
}
