using UnityEngine;

/// <summary>
/// Common helpers: child lookup (also as GameObject extensions), hierarchy and angle maths.
/// </summary>
public static class BSCommon
{
    /// <summary>
    /// The child at path ("a/b"), else the first descendant with that name; null if none.
    /// </summary>
    public static GameObject findInChild(this GameObject go, string path)
    {
        Transform tr = go.transform.Find(path);
        if (tr == null)
        {
            foreach (Transform child in go.transform)
            {
                tr = UnityUtil.SearchHierarchyForBone(child, path);
                if (tr != null)
                {
                    break;
                }
            }
        }
        return tr != null ? tr.gameObject : null;
    }

    public static T findInChild<T>(this GameObject go, string path) where T : Component
    {
        GameObject childObj = findInChild(go, path);
        return childObj != null ? childObj.GetComponent<T>() : null;
    }

    public static bool isChildOrSelf(Transform child, Transform parent)
    {
        for (Transform tr = child; tr != null; tr = tr.parent)
        {
            if (tr == parent)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The signed angle in degrees from dirA to dirB, both seen in the plane across axis;
    /// positive when the turn from dirA to dirB goes the way of axis (by their cross product).
    /// </summary>
    public static float AngleAroundAxis(Vector3 dirA, Vector3 dirB, Vector3 axis)
    {
        dirA = dirA - Vector3.Project(dirA, axis);
        dirB = dirB - Vector3.Project(dirB, axis);
        float angle = Vector3.Angle(dirA, dirB);
        return Vector3.Dot(axis, Vector3.Cross(dirA, dirB)) < 0 ? -angle : angle;
    }

    /// <summary>
    /// Where the ray meets the plane (the ray's origin if it runs parallel to it).
    /// </summary>
    public static Vector3 PlaneRayIntersection(Plane plane, Ray ray)
    {
        float dist;
        plane.Raycast(ray, out dist);
        return ray.GetPoint(dist);
    }
}
