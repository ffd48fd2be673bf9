// Stands in for the Fabric Unity plug-in (Fabric.Crashlytics.Crashlytics and Fabric.Answers.Answers): reports are logged, nothing is sent.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Stubs;

namespace Fabric.Crashlytics
{
    public static class Crashlytics
    {
        public static void RecordCustomException(string name, string reason, string stackTraceString)
        {
            StubLog.Write("Crashlytics", name + ": " + reason + "\n" + stackTraceString);
        }
    }
}

namespace Fabric.Answers
{
    public static class Answers
    {
        public static void LogCustom(string eventName, Dictionary<string, object> customAttributes = null)
        {
            var attributes = customAttributes == null ? "" : string.Join(", ", customAttributes.Select(kv => kv.Key + "=" + kv.Value));
            StubLog.Write("Answers", eventName + " {" + attributes + "}");
        }
    }
}
