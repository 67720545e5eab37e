/// <summary>
/// Guild positions valued from Member at 0 up to CEO at 3.
/// </summary>
public enum GuildPositionEnum
{
	Member,
	ED,
	VP,
	CEO
}
