// Stand-in for Unity's API: UnityEngine.SceneManagement (scene loads go through Engine.SceneBuilder).
namespace UnityEngine.SceneManagement {
    public struct Scene {
        public string name { get; internal set; }
        public bool IsValid() => !string.IsNullOrEmpty(name);
    }

    public enum LoadSceneMode { Single, Additive }

    public static class SceneManager {
        /// At the start of the next frame: destroys every root object not kept by DontDestroyOnLoad, then builds the scene.
        public static void LoadScene(string sceneName) => Engine.RequestScene(sceneName);
        public static void LoadScene(string sceneName, LoadSceneMode mode) => Engine.RequestScene(sceneName);
        public static Scene GetActiveScene() => new Scene { name = Engine.activeScene };
    }
}
