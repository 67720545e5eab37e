using System;
using UnityEngine;

/// <summary>
/// A state that lasts a given time (stun, sleep, frozen...): start sets it for some seconds,
/// update counts them down by the frame time and finishes it when they run out. Starting it
/// again while it holds sets the new time.
/// </summary>
public class TimeFlag
{
	public Action onStart;
	public Action onFinish;

	private float timeLeft;
	private bool validFlag;
	public bool Valid { get { return validFlag; } }

	public void start(float seconds)
	{
		timeLeft = seconds;
		if (validFlag)
			return;
		validFlag = true;
		if (onStart != null)
			onStart();
	}

	public void update()
	{
		if (!validFlag)
			return;
		timeLeft -= Time.deltaTime;
		if (timeLeft <= 0)
			finish();
	}

	public void finish()
	{
		if (!validFlag)
			return;
		validFlag = false;
		timeLeft = 0;
		if (onFinish != null)
			onFinish();
	}
}
