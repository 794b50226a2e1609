// Stand-in for UnityEngine.Handheld, AndroidJavaObject and AndroidJavaClass (Unity engine): there is
// no device and no Java VM; vibrations are counted and Java calls are recorded in memory.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Handheld
    {
        // Stand-in only: how many times Vibrate was called.
        public static int vibrationCount { get; set; }
        public static void Vibrate() { vibrationCount++; }
    }

    public class AndroidJavaObject : IDisposable
    {
        // Stand-in only: one recorded Java call ("new", "class", "Call", "GetStatic", "CallStatic").
        public class JavaCall
        {
            public AndroidJavaObject target;
            public string kind, name;
            public object[] args;
        }

        // Stand-in only: every call made, in order.
        public static readonly List<JavaCall> calls = new List<JavaCall>();

        // Stand-in only: the Java class (or, for a returned object, the call that gave it).
        public string className { get; }

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            Record("new", className, args);
        }

        // For AndroidJavaClass (recorded as "class") and for returned objects (not recorded).
        protected AndroidJavaObject(string className, bool isClass)
        {
            this.className = className;
            if (isClass) Record("class", className, null);
        }

        public void Call(string methodName, params object[] args) { Record("Call", methodName, args); }
        public T Call<T>(string methodName, params object[] args) { Record("Call", methodName, args); return Result<T>(methodName); }
        public T GetStatic<T>(string fieldName) { Record("GetStatic", fieldName, new object[0]); return Result<T>(fieldName); }
        public T CallStatic<T>(string methodName, params object[] args) { Record("CallStatic", methodName, args); return Result<T>(methodName); }

        public void Dispose() { }

        void Record(string kind, string name, object[] args)
        {
            calls.Add(new JavaCall { target = this, kind = kind, name = name, args = args ?? new object[0] });
        }

        // A Java object result is a fresh stand-in object named after the member that gave it;
        // other results are the type's default.
        T Result<T>(string member)
        {
            if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(className + "." + member, false);
            return default(T);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className, true) { }
    }
}
