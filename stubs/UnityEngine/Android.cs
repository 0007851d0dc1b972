// Stand-in for the phone's Android bridge (AndroidJavaClass / AndroidJavaObject): just the package
// manager's launch-intent lookup; an app counts as installed when the host lists its id.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        readonly string kind;
        public AndroidJavaObject(string kind) { this.kind = kind; }

        public T Call<T>(string method, params object[] args)
        {
            if (method == "getPackageManager") return (T)(object)new AndroidJavaObject("PackageManager");
            if (method == "getLaunchIntentForPackage" && kind == "PackageManager")
                return EngineHost.InstalledApps.Contains((string)args[0]) ? (T)(object)new AndroidJavaObject("Intent") : default(T);
            throw new InvalidOperationException(kind + " has no method " + method);
        }

        public T GetStatic<T>(string field)
        {
            if (field == "currentActivity") return (T)(object)new AndroidJavaObject("Activity");
            throw new InvalidOperationException(kind + " has no field " + field);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
