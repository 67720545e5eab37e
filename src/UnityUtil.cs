using UnityEngine;

/// <summary>
/// Walks a model's hierarchy.
/// </summary>
public static class UnityUtil
{
	/// <summary>The first node of that name under root (depth first), or null.</summary>
	public static Transform SearchHierarchyForBone(Transform root, string name)
	{
		if (root.name == name)
			return root;
		foreach (Transform child in root)
		{
			Transform found = SearchHierarchyForBone(child, name);
			if (found != null)
				return found;
		}
		return null;
	}

	public static void SetLayerRecursively(GameObject gameObject, int layer)
	{
		gameObject.layer = layer;
		foreach (Transform child in gameObject.transform)
			SetLayerRecursively(child.gameObject, layer);
	}
}
