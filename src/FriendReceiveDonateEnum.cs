/// <summary>
/// Whether a donation is received, with No as 0 and Yes as 1.
/// </summary>
public enum FriendReceiveDonateEnum
{
	No,
	Yes
}
