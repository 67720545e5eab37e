// Stand-in for NGUI's UIPanel: holds the draw depth, alpha and sorting order of the widgets under it.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    public int depth;
    public float alpha = 1f;
    public int sortingOrder;
}
