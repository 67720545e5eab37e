using System;

/// <summary>
/// A passive skill's hook on a unit: when the unit meets the event it waits for, it runs its
/// action with the event's argument, as long as it has not finished.
/// </summary>
public class PassiveTrigger
{
	public PassiveTriggerPool myPool;
	public event Action OnFinish;

	private PassiveTriggerEvent triggerOn;
	private Action<object> action;
	private bool finished;

	public PassiveTrigger(PassiveTriggerEvent triggerOn, Action<object> action)
	{
		this.triggerOn = triggerOn;
		this.action = action;
	}

	public void trigger(PassiveTriggerEvent ptEvent, object param)
	{
		if (!finished && ptEvent == triggerOn)
			action(param);
	}

	public void finish()
	{
		if (finished)
			return;
		finished = true;
		if (OnFinish != null)
			OnFinish();
	}
}
