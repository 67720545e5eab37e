/// <summary>
/// Guild building kinds: building, store and defence, valued 0 to 2.
/// </summary>
public enum GuildBuildTypeEnum
{
	GuildBuilding,
	GuildStore,
	GuildDefence
}
