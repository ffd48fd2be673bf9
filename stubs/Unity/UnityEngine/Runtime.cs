// Stand-in for Unity's API: Time, Input, KeyCode, Screen, Random, Application, Debug and logging types.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
    public static class Time {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        /// <summary>
        /// Both of these follow the frame clock that Advance moves forward. Unity instead reads
        /// real elapsed time for realtimeSinceStartup and restarts timeSinceLevelLoad at each scene
        /// load.
        /// </summary>
        public static float realtimeSinceStartup => unscaledTime;
        public static float timeSinceLevelLoad => time;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;

        internal static void Advance(float dt) {
            frameCount++;
            unscaledDeltaTime = dt;
            unscaledTime += dt;
            deltaTime = dt * timeScale;
            time += deltaTime;
        }
        internal static void Reset() { time = deltaTime = unscaledTime = unscaledDeltaTime = 0; timeScale = 1; frameCount = 0; }
    }

    public enum KeyCode {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        Mouse0 = 323, Mouse1, Mouse2
    }

    public static class Input {
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        internal static readonly bool[] mouseButtons = new bool[3];
        static readonly bool[] mouseDown = new bool[3], mouseUp = new bool[3], mouseBefore = new bool[3];

        /// Where the pointer is, in screen pixels; the console player's taps and swipes set it.
        public static Vector3 mousePosition { get; set; }
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        /// <summary>
        /// GetKey is true only on the frame a key arrives, just like GetKeyDown, and GetKeyUp is
        /// always false. In Unity, GetKey stays true while the key is held and GetKeyUp is true on
        /// the frame it is released.
        /// </summary>
        public static bool GetKey(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => false;
        public static bool anyKeyDown => down.Count > 0;
        public static bool GetMouseButton(int button) => mouseButtons[button];
        public static bool GetMouseButtonDown(int button) => mouseDown[button];
        public static bool GetMouseButtonUp(int button) => mouseUp[button];
        /// <summary>
        /// No touch is ever reported here, unlike Unity on a touch device.
        /// </summary>
        public static int touchCount => 0;

        internal static void BeginFrame() {
            down.Clear();
            down.UnionWith(pressed);
            pressed.Clear();
            for (int i = 0; i < 3; i++) {
                mouseDown[i] = mouseButtons[i] && !mouseBefore[i];
                mouseUp[i] = !mouseButtons[i] && mouseBefore[i];
                mouseBefore[i] = mouseButtons[i];
            }
        }
        internal static void EndFrame() => down.Clear();
        internal static void Reset() {
            pressed.Clear(); down.Clear(); mousePosition = Vector3.zero;
            Array.Clear(mouseButtons, 0, 3); Array.Clear(mouseDown, 0, 3); Array.Clear(mouseUp, 0, 3); Array.Clear(mouseBefore, 0, 3);
        }
    }

    public static class Screen {
        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;
        public static float dpi { get; set; } = 326;
    }

    public static class Random {
        static System.Random rng = new System.Random();
        public static void InitState(int seed) => rng = new System.Random(seed);
        public static int Range(int minInclusive, int maxExclusive) => minInclusive >= maxExclusive ? minInclusive : rng.Next(minInclusive, maxExclusive);
        /// <summary>
        /// NextDouble stays below 1, so maxInclusive comes back at most through float rounding.
        /// Unity's float Range can return its maximum.
        /// </summary>
        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (float)rng.NextDouble() * (maxInclusive - minInclusive);
        public static float value => (float)rng.NextDouble();
    }

    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }
    public enum StackTraceLogType { None, ScriptOnly, Full }

    public enum SystemLanguage {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese,
        Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian,
        Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish,
        Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown
    }

    public enum RuntimePlatform { OSXPlayer = 1, WindowsPlayer = 2, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

    public static class Application {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        static readonly Dictionary<LogType, StackTraceLogType> stackTraceTypes = new Dictionary<LogType, StackTraceLogType>();
        static string dataPath;
        static SystemLanguage? language;

        /// Settings: env GAME_DATA_PATH (default ~/.cardgame) and GAME_LANGUAGE (default English); both settable.
        public static string persistentDataPath {
            get {
                var p = dataPath ?? Environment.GetEnvironmentVariable("GAME_DATA_PATH");
                if (string.IsNullOrEmpty(p)) p = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".cardgame");
                Directory.CreateDirectory(p);
                return p;
            }
            set { dataPath = value; }
        }
        public static SystemLanguage systemLanguage {
            get {
                if (language.HasValue) return language.Value;
                return Enum.TryParse(Environment.GetEnvironmentVariable("GAME_LANGUAGE"), true, out SystemLanguage l) ? l : SystemLanguage.English;
            }
            set { language = value; }
        }
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        public static string version => "1.0";
        public static bool isEditor => false;
        public static bool isMobilePlatform => false;
        public static int targetFrameRate { get; set; } = -1;

        /// <summary>
        /// OpenURL and Quit only write a line to the console, whereas Unity opens the link and
        /// closes the player.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("[open url] " + url);
        public static void Quit() => Console.WriteLine("[quit]");
        public static void SetStackTraceLogType(LogType logType, StackTraceLogType stackTraceType) => stackTraceTypes[logType] = stackTraceType;
        public static StackTraceLogType GetStackTraceLogType(LogType logType) =>
            stackTraceTypes.TryGetValue(logType, out var t) ? t : StackTraceLogType.ScriptOnly;

        internal static bool IsListened => logMessageReceived != null;
        internal static void ClearListeners() => logMessageReceived = null;
        [ThreadStatic] static bool raising;
        internal static void Raise(string condition, string stackTrace, LogType type) {
            if (raising || logMessageReceived == null) return;
            raising = true;
            try { logMessageReceived(condition, stackTrace, type); }
            catch (Exception e) { Engine.Log?.WriteLine("Exception in logMessageReceived: " + e); }
            finally { raising = false; }
        }
    }

    public static class StackTraceUtility {
        public static string ExtractStackTrace() => new System.Diagnostics.StackTrace(1, true).ToString();
    }

    public static class Debug {
        public static bool isDebugBuild => true;

        /// The trace is slow to take, so it is taken only for a listener.
        static void Write(LogType type, string message, Func<string> stackTrace) {
            var prefix = type == LogType.Log ? "" : type + ": ";
            Engine.Log?.WriteLine(prefix + message);
            if (Application.IsListened) Application.Raise(message, stackTrace(), type);
        }
        static readonly Func<string> Trace = () => new System.Diagnostics.StackTrace(3, true).ToString();

        public static void Log(object message) => Write(LogType.Log, message?.ToString() ?? "Null", Trace);
        public static void Log(object message, Object context) => Log(message);
        public static void LogFormat(string format, params object[] args) => Log(string.Format(format, args));
        public static void LogWarning(object message) => Write(LogType.Warning, message?.ToString() ?? "Null", Trace);
        public static void LogWarning(object message, Object context) => LogWarning(message);
        public static void LogWarningFormat(string format, params object[] args) => LogWarning(string.Format(format, args));
        public static void LogError(object message) => Write(LogType.Error, message?.ToString() ?? "Null", Trace);
        public static void LogError(object message, Object context) => LogError(message);
        public static void LogErrorFormat(string format, params object[] args) => LogError(string.Format(format, args));
        public static void LogException(Exception exception) {
            Engine.Log?.WriteLine(exception.ToString());
            Application.Raise(exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "", LogType.Exception);
        }
        public static void LogException(Exception exception, Object context) => LogException(exception);
        public static void Assert(bool condition) { if (!condition) Write(LogType.Assert, "Assertion failed", Trace); }
        public static void Assert(bool condition, object message) { if (!condition) Write(LogType.Assert, message?.ToString(), Trace); }
    }
}
