// Stand-in for UnityEngine.Application, Time and PlayerPrefs. The persistent path sits under EngineLoop.dataPath;
// the clock advances by EngineLoop.frameTime each frame. PlayerPrefs are kept in memory.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public static string persistentDataPath { get { return Path.Combine(EngineLoop.dataPath, "persistent"); } }
    }

    public static class Time
    {
        public static float deltaTime { get; private set; } = EngineLoop.frameTime;
        public static float unscaledDeltaTime { get; private set; } = EngineLoop.frameTime;
        public static float time { get; private set; }
        public static int frameCount { get; private set; }
        /// <summary>
        /// Any value is stored here, negatives included, and Advance then scales deltaTime and time
        /// by it; Unity rejects timeScale values outside 0 to 100.
        /// </summary>
        public static float timeScale { get; set; } = 1f;

        internal static void Advance(float frameTime)
        {
            frameCount++;
            unscaledDeltaTime = frameTime;
            deltaTime = frameTime * timeScale;
            time += deltaTime;
        }

        internal static void Reset()
        {
            frameCount = 0;
            time = 0f;
            timeScale = 1f;
            deltaTime = unscaledDeltaTime = EngineLoop.frameTime;
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> values = new Dictionary<string, object>();

        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }

        public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static string GetString(string key, string defaultValue) { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }

        public static void DeleteAll() { values = new Dictionary<string, object>(); }
    }
}
