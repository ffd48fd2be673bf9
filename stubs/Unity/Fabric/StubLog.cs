// Stand-in helper (not a Unity API): the plug-in stand-ins log to stderr only when env var STUB_LOG is set.
using System;

namespace UnityEngine.Stubs
{
    internal static class StubLog
    {
        static readonly bool enabled = Environment.GetEnvironmentVariable("STUB_LOG") != null;

        public static void Write(string area, string message)
        {
            if (enabled) Console.Error.WriteLine("[" + area + "] " + message);
        }
    }
}
