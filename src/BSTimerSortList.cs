using System.Collections.Generic;

/// <summary>
/// Timers on a clock of its own, in milliseconds: elapsing moves the clock, triggerTimers runs
/// every timer that is due, earliest first and in the order added when due together. A callback
/// may add timers; one already due runs in the same pass.
/// </summary>
public class BSTimerSortList
{
	public delegate void TimerCallback(object param);

	private class Timer
	{
		public float dueTime;
		public TimerCallback callback;
		public object param;
	}

	private List<Timer> timers = new List<Timer>();
	private float clock;

	public void addTimer(float milliSeconds, TimerCallback callback, object param = null)
	{
		Timer timer = new Timer();
		timer.dueTime = clock + milliSeconds;
		timer.callback = callback;
		timer.param = param;
		int index = timers.Count;
		while (index > 0 && timers[index - 1].dueTime > timer.dueTime)
			index--;
		timers.Insert(index, timer);
	}

	public void elapsing(float milliSeconds)
	{
		clock += milliSeconds;
	}

	public void triggerTimers()
	{
		while (timers.Count > 0 && timers[0].dueTime <= clock)
		{
			Timer timer = timers[0];
			timers.RemoveAt(0);
			timer.callback(timer.param);
		}
	}

	public void clear()
	{
		timers.Clear();
	}
}
