// Stand-in for NGUI's UIPanel: holds the draw depth and sorting order of the widgets under it.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    public int depth;
    public int sortingOrder;
}
