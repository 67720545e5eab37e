// Stand-in for NGUI's UIGrid and UITable: Reposition lays out the active children in the order
// of the hierarchy (a grid by cell size and maxPerLine, a table by each child's widget size).
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    /// <summary>Cells per row; 0 puts every child on one row.</summary>
    public int maxPerLine;

    /// <summary>Child i of the row-major layout goes to (col * cellWidth, -row * cellHeight).</summary>
    public void Reposition()
    {
        List<Transform> list = GetChildList();
        for (int i = 0; i < list.Count; i++)
        {
            int row = maxPerLine > 0 ? i / maxPerLine : 0;
            int col = maxPerLine > 0 ? i % maxPerLine : i;
            list[i].localPosition = new Vector3(col * cellWidth, -row * cellHeight, list[i].localPosition.z);
        }
    }

    public Transform GetChild(int index)
    {
        List<Transform> list = GetChildList();
        return index < list.Count ? list[index] : null;
    }

    public List<Transform> GetChildList()
    {
        return ActiveChildren(transform);
    }

    /// <summary>The children whose objects are active, in hierarchy order; hidden ones are skipped.</summary>
    internal static List<Transform> ActiveChildren(Transform parent)
    {
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < parent.childCount; i++)
        {
            Transform t = parent.GetChild(i);
            if (t.gameObject.activeSelf)
                list.Add(t);
        }
        return list;
    }
}

public class UITable : MonoBehaviour
{
    /// <summary>Set to lay out the children on the next frame.</summary>
    public bool repositionNow;

    void Update()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }

    /// <summary>One row from the left; each cell is as wide as the child's widget.</summary>
    public void Reposition()
    {
        float x = 0f;
        foreach (Transform t in GetChildList())
        {
            UIWidget w = t.GetComponent<UIWidget>();
            t.localPosition = new Vector3(x, 0f, t.localPosition.z);
            x += w != null ? w.width : 0;
        }
    }

    public List<Transform> GetChildList()
    {
        return UIGrid.ActiveChildren(transform);
    }
}
