// Stand-in for NGUI's UIScrollView and UIDragScrollView. Nothing here is dragged, so a view always
// stays where its content starts.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    /// <summary>Scrolls back to the start; with no dragging the view never left it.</summary>
    public void ResetPosition()
    {
    }
}

/// <summary>Marks an item whose drags scroll the view around it.</summary>
public class UIDragScrollView : MonoBehaviour
{
}
