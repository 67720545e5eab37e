using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs actions on the next frame, e.g. to change a list after the loop walking it is done.
/// </summary>
public class BSAsync : MonoBehaviour
{
	private static List<Action> queued = new List<Action>();
	private static BSAsync driver;

	public static void nextFrameRun(Action action)
	{
		if (driver == null)
			driver = new GameObject("BSAsync").AddComponent<BSAsync>();
		queued.Add(action);
	}

	void Update()
	{
		List<Action> running = queued;
		queued = new List<Action>();
		foreach (Action action in running)
			action();
	}
}
