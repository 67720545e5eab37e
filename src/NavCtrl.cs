using System;
using UnityEngine;

/// <summary>
/// Moves its object over the ground to a destination at a steady speed, one step a frame, and
/// reports the arrival. The scene has no navigation mesh here: the way is the straight line.
/// </summary>
public class NavCtrl : MonoBehaviour
{
	/// <summary>World units a second.</summary>
	public float speed = 3f;
	public Action OnNavigationFinish;

	private Vector3 destination;
	private bool navigating;
	private bool faceMove;

	/// <summary>faceMove turns the object toward the way it walks.</summary>
	public void navigationTo(Vector3 position, bool faceMove)
	{
		destination = position;
		navigating = true;
		this.faceMove = faceMove;
	}

	public bool isNavigation()
	{
		return navigating;
	}

	public void stop()
	{
		navigating = false;
	}

	void Update()
	{
		if (!navigating)
			return;
		Vector3 way = destination - transform.position;
		way.y = 0;
		float step = speed * Time.deltaTime;
		if (way.magnitude <= step)
		{
			transform.position = new Vector3(destination.x, transform.position.y, destination.z);
			navigating = false;
			if (OnNavigationFinish != null)
				OnNavigationFinish();
			return;
		}
		if (faceMove)
			transform.rotation = Quaternion.LookRotation(way);
		transform.position += way.normalized * step;
	}
}
