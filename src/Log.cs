/*
 * Writes lines to the Unity console; the overloads that take a tag put it in square brackets
 * before the message, e.g. "[kof] pick 5 at 1", and the error overloads log an error entry instead
 * of a plain one.
 */
using System;

/// <summary>The game's logger: tagged lines to the engine's console.</summary>
public static class Log
{
    public static void trace(string tag, string msg)
    {
        UnityEngine.Debug.Log("[" + tag + "] " + msg);
    }

    /// <summary>
    /// Its output is identical to trace's.
    /// </summary>
    public static void cyan(string tag, string msg)
    {
        UnityEngine.Debug.Log("[" + tag + "] " + msg);
    }

    public static void yellow(string msg)
    {
        UnityEngine.Debug.Log(msg);
    }

    public static void yellow(string tag, string msg)
    {
        UnityEngine.Debug.Log("[" + tag + "] " + msg);
    }

    public static void error(string msg)
    {
        UnityEngine.Debug.LogError(msg);
    }

    public static void error(string tag, string msg)
    {
        UnityEngine.Debug.LogError("[" + tag + "] " + msg);
    }

    /// <summary>
    /// Logs the exception's ToString, which gives its type, message and stack trace.
    /// </summary>
    public static void error(Exception e)
    {
        UnityEngine.Debug.LogError(e.ToString());
    }
}
