using System;
using System.Collections.Generic;

/// <summary>
/// The disturbs (charm, mute...) acting on a unit. It is disturbed while any of them says so; a
/// disturb leaves the list when it raises InvalidListener. Every change is announced.
/// </summary>
public class DisturbList
{
	private List<IDisturb> disturbs = new List<IDisturb>();
	public event Action DisturbChangeListener;

	public void addDisturb(IDisturb disturb)
	{
		disturbs.Add(disturb);
		disturb.InvalidListener += delegate()
		{
			disturbs.Remove(disturb);
			changed();
		};
		changed();
	}

	public bool isDisturbed()
	{
		foreach (IDisturb disturb in disturbs)
		{
			if (disturb.disturb())
				return true;
		}
		return false;
	}

	private void changed()
	{
		if (DisturbChangeListener != null)
			DisturbChangeListener();
	}
}
