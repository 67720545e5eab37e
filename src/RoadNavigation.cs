using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Walks a character along a list of road points, one move command per point; each arrival
/// sends it on to the next.
/// </summary>
public class RoadNavigation
{
	private List<Vector3> points;
	private int next;
	private ICharAI ai;

	public RoadNavigation(List<Vector3> points)
	{
		this.points = new List<Vector3>(points);
	}

	/// <summary>fromNearest starts at the point nearest the character instead of the first.</summary>
	public void startNavigation(ICharacter character, bool fromNearest)
	{
		if (ai != null)
			ai.OnNavigationFinish -= moveOn;
		ai = character.getCharAI();
		next = 0;
		if (fromNearest)
		{
			float best = float.MaxValue;
			for (int i = 0; i < points.Count; i++)
			{
				float distance = (points[i] - character.getPosition()).sqrMagnitude;
				if (distance < best)
				{
					best = distance;
					next = i;
				}
			}
		}
		if (ai == null)
			return;
		ai.OnNavigationFinish += moveOn;
		moveOn();
	}

	private void moveOn()
	{
		if (next >= points.Count)
		{
			ai.OnNavigationFinish -= moveOn;
			return;
		}
		ai.commandMoveTo(points[next++]);
	}
}
