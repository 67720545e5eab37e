// Stand-in for UnityEngine.Debug: the engine's console, written to standard output.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message ?? "Null"); }
        public static void LogWarning(object message) { Console.WriteLine(message ?? "Null"); }
        public static void LogError(object message) { Console.WriteLine(message ?? "Null"); }
        public static void LogException(Exception exception) { Console.WriteLine(exception); }
        public static void LogFormat(string format, params object[] args) { Console.WriteLine(format, args); }
        public static void LogErrorFormat(string format, params object[] args) { Console.WriteLine(format, args); }
    }
}
