using UnityEngine;

/// <summary>
/// One leg of the level's road, from one anchor to the next.
/// </summary>
public class Road
{
	public Vector3 begin;
	public Vector3 end;

	public Road(Vector3 begin, Vector3 end)
	{
		this.begin = begin;
		this.end = end;
	}

	/// <summary>The point of the leg nearest to position.</summary>
	public Vector3 getProject(Vector3 position)
	{
		Vector3 leg = end - begin;
		float length = leg.sqrMagnitude;
		if (length == 0)
			return begin;
		float t = Mathf.Clamp01(Vector3.Dot(position - begin, leg) / length);
		return begin + leg * t;
	}
}
