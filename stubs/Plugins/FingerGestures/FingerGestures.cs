// Stand-in for the FingerGestures plug-in: the finger events (down, up, hover) and the detector
// components that publish them. There is no touch screen here: the host raises the events with
// Raise(position, selection), as the plug-in does for each finger it reads.
using System.Collections.Generic;
using UnityEngine;

public static class FingerGestures
{
    /// <summary>Positions of the fingers now on the screen: a raised down adds one, a raised up takes one off.</summary>
    public static readonly List<Vector2> Touches = new List<Vector2>();
}

public class FingerEvent
{
    /// <summary>Screen position of the finger.</summary>
    public Vector2 Position;
    /// <summary>The object under the finger, or null.</summary>
    public GameObject Selection;
}

public class FingerDownEvent : FingerEvent
{
}

public class FingerUpEvent : FingerEvent
{
}

public class FingerHoverEvent : FingerEvent
{
}

public delegate void FingerEventHandler<T>(T e) where T : FingerEvent;

public abstract class FingerEventDetector<T> : MonoBehaviour where T : FingerEvent, new()
{
    /// <summary>Publishes one event for a finger at the position over the selected object.</summary>
    public void Raise(Vector2 position, GameObject selection)
    {
        T e = new T();
        e.Position = position;
        e.Selection = selection;
        Publish(e);
    }

    protected abstract void Publish(T e);
}

public class FingerDownDetector : FingerEventDetector<FingerDownEvent>
{
    public event FingerEventHandler<FingerDownEvent> OnFingerDown;

    protected override void Publish(FingerDownEvent e)
    {
        FingerGestures.Touches.Add(e.Position);
        if (OnFingerDown != null)
            OnFingerDown(e);
    }
}

public class FingerUpDetector : FingerEventDetector<FingerUpEvent>
{
    public event FingerEventHandler<FingerUpEvent> OnFingerUp;

    /// <summary>The finger still counts as touching while its own up event is handled.</summary>
    protected override void Publish(FingerUpEvent e)
    {
        if (OnFingerUp != null)
            OnFingerUp(e);
        if (FingerGestures.Touches.Count > 0)
            FingerGestures.Touches.RemoveAt(FingerGestures.Touches.Count - 1);
    }
}

public class FingerHoverDetector : FingerEventDetector<FingerHoverEvent>
{
    public event FingerEventHandler<FingerHoverEvent> OnFingerHover;

    protected override void Publish(FingerHoverEvent e)
    {
        if (OnFingerHover != null)
            OnFingerHover(e);
    }
}
