using UnityEngine;

/// <summary>
/// Makes and removes scene objects. A missing model (null prefab) gives a bare object, so a unit
/// still stands where its model would.
/// </summary>
public static class Spawner
{
	public static GameObject Spawn(GameObject prefab)
	{
		if (prefab == null)
			return new GameObject("unit");
		return Object.Instantiate(prefab);
	}

	public static GameObject Spawn(GameObject prefab, Vector3 position, Quaternion rotation)
	{
		GameObject gameObject = Spawn(prefab);
		gameObject.transform.position = position;
		gameObject.transform.rotation = rotation;
		return gameObject;
	}

	public static GameObject createEmpty()
	{
		return Spawn(null);
	}

	public static GameObject createEmpty(Vector3 position, Quaternion rotation)
	{
		return Spawn(null, position, rotation);
	}

	/// <summary>Gone at the end of the frame.</summary>
	public static void Destroy(GameObject gameObject)
	{
		Object.Destroy(gameObject);
	}

	/// <summary>Gone at once.</summary>
	public static void DestroyImmedialy(GameObject gameObject)
	{
		Object.DestroyImmediate(gameObject);
	}
}
