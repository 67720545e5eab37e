using System;

/// <summary>
/// A game's event channel: what happens in the fight (GameEventType numbers with their
/// arguments) goes out to the screens listening.
/// </summary>
public class EventBus
{
	public event Action<int, object[]> eventListener;

	public void publish(int gameEvent, params object[] param)
	{
		if (eventListener != null)
			eventListener(gameEvent, param);
	}
}
