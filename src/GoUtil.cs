using UnityEngine;

/// <summary>
/// Lookups under a GameObject by child path ("a/b").
/// </summary>
public static class GoUtil
{
    public static GameObject child(GameObject go, string path)
    {
        Transform tr = go.transform.Find(path);
        return tr != null ? tr.gameObject : null;
    }

    public static T getComponent<T>(GameObject go, string path) where T : Component
    {
        GameObject childObj = child(go, path);
        return childObj != null ? childObj.GetComponent<T>() : null;
    }

    /// <summary>A copy of the prefab named name under parent, at its origin (a list's row).</summary>
    public static GameObject addChild(GameObject parent, GameObject prefab, string name)
    {
        GameObject go = Object.Instantiate(prefab, parent.transform);
        go.name = name;
        go.transform.localPosition = Vector3.zero;
        return go;
    }
}
