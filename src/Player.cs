/// <summary>
/// The player and the managers of the player's data, one each, made when the player logs in.
/// </summary>
public static class Player
{
	private static WorldBossManager worldBossManager = new WorldBossManager();

	public static WorldBossManager getWorldBossManager()
	{
		return worldBossManager;
	}

	/// <summary>The arena's data is not loaded in this program yet: null, as before the player's
	/// arena team is known.</summary>
	public static PVPManager getPVPManager()
	{
		return null;
	}
}
