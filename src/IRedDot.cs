/// <summary>
/// Module, by ModuleID, that reports how many items are unread.
/// </summary>
public interface IRedDot
{
	int ModuleID
	{
		get;
	}

	int getUnreadCount();
}
