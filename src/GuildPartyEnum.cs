/// <summary>
/// Two guild party variants, Party0 and Party1, valued 0 and 1.
/// </summary>
public enum GuildPartyEnum
{
	Party0,
	Party1
}
