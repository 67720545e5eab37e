using UnityEngine;

/// <summary>
/// Base of scripts that wire their widgets by child name ("a/b" path or a deeper name).
/// </summary>
public class BSScript : MonoBehaviour
{
    public GameObject Child(string path)
    {
        return gameObject.findInChild(path);
    }

    public T Child<T>(string path) where T : Component
    {
        return gameObject.findInChild<T>(path);
    }
}
