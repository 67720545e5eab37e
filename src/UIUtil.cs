using UnityEngine;

/// <summary>
/// Lookups under one root object by child path ("a/b"), for screens that wire many widgets.
/// </summary>
public class UIUtil
{
    private GameObject root;

    public UIUtil(GameObject root)
    {
        this.root = root;
    }

    public GameObject getGameObject(string path)
    {
        return GoUtil.child(root, path);
    }

    public T getComponent<T>(string path) where T : Component
    {
        return GoUtil.getComponent<T>(root, path);
    }

    public T addComponent<T>(string path) where T : Component
    {
        return getGameObject(path).AddComponent<T>();
    }

    public void setActive(string path, bool active)
    {
        getGameObject(path).SetActive(active);
    }
}
