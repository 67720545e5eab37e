/// <summary>The game events the battle classes publish on a game's EventBus.</summary>
public static class EventBusEventNmae
{
	/// <summary>A unit's buffs changed: the buff icons and the unit's hero UID.</summary>
	public const int UpdateBuff = (int)GameEventType.BuffChange;
}
