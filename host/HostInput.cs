// The user's input and the look at the screen, as the host's command line gives them, in order:
//   --frames N    runs N frames, kept to real time (one frame per Time.deltaTime)
//   --click PATH  sends "OnClick" to the active object at PATH, as NGUI's camera does for a tap on a widget
//   --tap PATH    finger down then up on the object at PATH through the FingerGestures detectors (a city building)
//   --screen      prints the open windows' active widgets: path, then a label's text, a sprite's name or "(button)"
// A PATH is "a/b/..." below an active object named a, e.g. "MainUI/TaskBtn" or "City/Gate".
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

public static class HostInput
{
    /// <summary>Applies the commands (other options are skipped with their value); false when none ran frames.</summary>
    public static bool apply(string[] args)
    {
        bool ranFrames = false;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--screen")
            {
                foreach (string line in screen()) Console.WriteLine(line);
                continue;
            }
            if (i + 1 == args.Length) break;
            string value = args[++i];
            switch (args[i - 1])
            {
                case "--frames": frames(int.Parse(value)); ranFrames = true; break;
                case "--click": withObject(value, go => go.SendMessage("OnClick")); break;
                case "--tap": withObject(value, tap); break;
            }
        }
        return ranFrames;
    }

    public static void frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            DateTime due = DateTime.Now.AddSeconds(EngineLoop.frameTime);
            EngineLoop.Frame();
            TimeSpan left = due - DateTime.Now;
            if (left > TimeSpan.Zero) Thread.Sleep(left);
        }
    }

    static void withObject(string path, Action<GameObject> act)
    {
        GameObject go = GameObject.Find(path);
        if (go == null) Console.WriteLine("no active object at " + path);
        else act(go);
    }

    /// <summary>The finger is at the object's x, y: the UI root maps a screen pixel to a unit.</summary>
    static void tap(GameObject go)
    {
        Vector2 at = go.transform.position;
        foreach (FingerDownDetector d in UnityEngine.Object.FindObjectsOfType<FingerDownDetector>()) d.Raise(at, go);
        foreach (FingerUpDetector d in UnityEngine.Object.FindObjectsOfType<FingerUpDetector>()) d.Raise(at, go);
    }

    public static List<string> screen()
    {
        List<string> lines = new List<string>();
        foreach (Transform window in UIManager.inst.transform)
            widgets(window, window.name, lines);
        return lines;
    }

    // GetComponents: GetComponent would give a placeholder the widget it asks for.
    static void widgets(Transform t, string path, List<string> lines)
    {
        if (!t.gameObject.activeSelf) return;
        UILabel[] labels = t.gameObject.GetComponents<UILabel>();
        UISprite[] sprites = t.gameObject.GetComponents<UISprite>();
        if (labels.Length > 0) lines.Add(path + "  \"" + labels[0].text + "\"");
        else if (sprites.Length > 0) lines.Add(path + "  [" + sprites[0].spriteName + "]");
        else if (t.gameObject.GetComponents<UIEventListener>().Length > 0) lines.Add(path + "  (button)");
        foreach (Transform child in t) widgets(child, path + "/" + child.name, lines);
    }
}
