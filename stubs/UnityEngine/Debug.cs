// Stand-in for UnityEngine.Debug: the engine's console, written to standard output.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message ?? "Null"); }
        public static void LogError(object message) { Console.WriteLine(message ?? "Null"); }
    }
}
