using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The level's road: legs between the stage anchors of the scene in index order.
/// </summary>
public class RoadMap
{
	private List<Road> roads = new List<Road>();
	private List<Vector3> points = new List<Vector3>();

	public void initRoadData()
	{
		roads.Clear();
		points.Clear();
		List<StageAnchor> anchors = new List<StageAnchor>(GameObject.FindObjectsOfType<StageAnchor>());
		anchors.Sort((a, b) => a.stageIndex.CompareTo(b.stageIndex));
		foreach (StageAnchor anchor in anchors)
			points.Add(anchor.transform.position);
		for (int i = 1; i < points.Count; i++)
			roads.Add(new Road(points[i - 1], points[i]));
		if (points.Count == 1)
			roads.Add(new Road(points[0], points[0]));
	}

	/// <summary>The leg nearest to position, or null when the scene has no anchors.</summary>
	public Road nearestRoad(Vector3 position)
	{
		Road nearest = null;
		float best = float.MaxValue;
		foreach (Road road in roads)
		{
			float distance = (road.getProject(position) - position).sqrMagnitude;
			if (distance < best)
			{
				best = distance;
				nearest = road;
			}
		}
		return nearest;
	}

}
