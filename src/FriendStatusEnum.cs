/// <summary>
/// Relationship states; IsFriend is 0, so a default value reads as IsFriend.
/// </summary>
public enum FriendStatusEnum
{
	IsFriend,
	Blacklist,
	Stranger,
	Request,
	WaitAccept
}
