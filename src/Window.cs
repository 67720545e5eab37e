using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One stacked screen: a view, or any object opened with UIManager.openWindowReq. The stack gives
/// it a z and a base panel depth; its panels keep the depths they have relative to each other.
/// </summary>
public class Window
{
    /// <summary>
    /// The z room every window takes in the stack.
    /// </summary>
    public const float defaultZSize = 100f;

    public GameObject windowObj;
    public bool isView;
    public string viewName;
    public UIViewBase viewData;

    public float zSize = defaultZSize;
    /// <summary>
    /// The panel depths the window takes: from its lowest panel to its highest.
    /// </summary>
    public int addPanelDepth;
    public float currentZ;
    public int currentDepth;

    /// <summary>
    /// The windows this one hid when it opened (hideOther), shown again when it closes.
    /// </summary>
    public List<Window> hiddenWindows = new List<Window>();

    UIPanel[] panels;
    int[] panelDepths;

    public Window(GameObject obj)
    {
        windowObj = obj;
        panels = obj.GetComponentsInChildren<UIPanel>(true);
        if (panels.Length == 0)
        {
            // Widgets draw through a panel: a window without one gets it on its root.
            panels = new UIPanel[] { obj.AddComponent<UIPanel>() };
        }
        int minDepth = int.MaxValue;
        int maxDepth = int.MinValue;
        foreach (UIPanel panel in panels)
        {
            minDepth = System.Math.Min(minDepth, panel.depth);
            maxDepth = System.Math.Max(maxDepth, panel.depth);
        }
        panelDepths = new int[panels.Length];
        for (int i = 0; i < panels.Length; i++)
        {
            panelDepths[i] = panels[i].depth - minDepth;
        }
        addPanelDepth = maxDepth - minDepth + 1;
    }

    public Window(UIViewBase view, string name) : this(view.gameObject)
    {
        isView = true;
        viewData = view;
        viewName = name;
    }

    public string bgSpriteName
    {
        get { return isView ? viewData.bgSpriteName : null; }
    }

    public void setZ(float z)
    {
        currentZ = z;
        Vector3 pos = windowObj.transform.localPosition;
        pos.z = z;
        windowObj.transform.localPosition = pos;
    }

    public void setDepth(int depth)
    {
        currentDepth = depth;
        for (int i = 0; i < panels.Length; i++)
        {
            if (panels[i] != null)
            {
                panels[i].depth = depth + panelDepths[i];
            }
        }
    }
}
