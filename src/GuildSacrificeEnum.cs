/// <summary>
/// Four sacrifice options whose values match their digits, 0 to 3.
/// </summary>
public enum GuildSacrificeEnum
{
	Sacrifice0,
	Sacrifice1,
	Sacrifice2,
	Sacrifice3
}
