using System.Collections.Generic;

/// <summary>
/// The player's world boss: its level and the attributes of its parts for today's fight.
/// </summary>
public class WorldBossManager
{
	public int worldBossLevel = 1;
	private Dictionary<WorldBossPart, WorldBossPartInfo> parts = new Dictionary<WorldBossPart, WorldBossPartInfo>();

	/// <summary>The part's info, or null when the server gave none.</summary>
	public WorldBossPartInfo getWorldBossPartInfo(WorldBossPart part)
	{
		WorldBossPartInfo info;
		parts.TryGetValue(part, out info);
		return info;
	}
}
