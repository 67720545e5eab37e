using System;

/// <summary>A disturb (a mute, a charm) that holds for its time, then leaves its list.</summary>
public class TimeDisturb : IDisturb
{
	public event Action InvalidListener;

	private bool valid = true;

	public TimeDisturb(float seconds)
	{
		BSTimer.startTimer(seconds * 1000, _ =>
		{
			valid = false;
			if (InvalidListener != null)
				InvalidListener();
		});
	}

	public bool disturb()
	{
		return valid;
	}
}
