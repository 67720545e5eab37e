using System;

/// <summary>
/// The game-wide event channel: an id (a GameEventType number) and its arguments, passed to
/// whoever listens.
/// </summary>
public static class GameEvent
{
	public static event Action<int, object[]> GameEventListener;

	public static void pulishGameEvent(int eventId, params object[] args)
	{
		if (GameEventListener != null)
			GameEventListener(eventId, args);
	}
}
