// Stand-in for Unity's inspector attribute HideInInspector and SendMessageOptions.
using System;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }
}

namespace UnityEngine.EventSystems
{
    /// <summary>Stand-in for Unity's UI event system namespace, imported by the game; nothing here is used.</summary>
    public interface IEventSystemHandler { }
}
