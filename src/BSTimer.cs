using UnityEngine;

/// <summary>
/// Scene-wide timers in milliseconds, run by one object that the first timer puts in the scene
/// and that advances them by each frame's time.
/// </summary>
public class BSTimer : MonoBehaviour
{
	private static BSTimerSortList timers = new BSTimerSortList();
	private static BSTimer driver;

	public static void startTimer(float milliSeconds, BSTimerSortList.TimerCallback callback, object param = null)
	{
		if (driver == null)
			driver = new GameObject("BSTimer").AddComponent<BSTimer>();
		timers.addTimer(milliSeconds, callback, param);
	}

	public static void clear()
	{
		timers.clear();
	}

	void Update()
	{
		timers.elapsing(Time.deltaTime * 1000);
		timers.triggerTimers();
	}
}
