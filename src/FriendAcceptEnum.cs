/// <summary>
/// Accept answer where Yes is 0 and No is 1, the reverse of FriendReceiveDonateEnum.
/// </summary>
public enum FriendAcceptEnum
{
	Yes,
	No
}
