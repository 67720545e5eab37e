using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The ground a group of units covers.
/// </summary>
public class CrowdArea
{
	private List<ITarget> targets;

	public CrowdArea(List<ITarget> targets)
	{
		this.targets = targets;
	}

	/// <summary>The mean position of the group, or zero for an empty group.</summary>
	public Vector3 getCenter()
	{
		Vector3 sum = Vector3.zero;
		if (targets.Count == 0)
			return sum;
		foreach (ITarget target in targets)
			sum += target.getPosition();
		return sum / targets.Count;
	}
}
