/// <summary>
/// Selects banning (Ban, 0) or lifting a ban (RemoveBan, 1).
/// </summary>
public enum FriendBanTypeEnum
{
	Ban,
	RemoveBan
}
