// Stand-in for Unity's API: UnityEngine.Assertions (the game only names the namespace).
namespace UnityEngine.Assertions {
    public static class Assert {
        public static void IsTrue(bool condition, string message = null) { if (!condition) Debug.Assert(false, message ?? "Value was False"); }
        public static void IsNotNull(object value, string message = null) { if (value == null || (value is Object o && o == null)) Debug.Assert(false, message ?? "Value was Null"); }
    }
}
