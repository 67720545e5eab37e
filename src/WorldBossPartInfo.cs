using System.Collections.Generic;

/// <summary>
/// A part of today's world boss as the server gives it: its health now (every player's damage
/// taken) and its attributes by AttributeEnum index (empty for the mob table's own).
/// </summary>
public class WorldBossPartInfo
{
	public WorldBossPart part;
	public int health;
	public List<float> attribs = new List<float>();
}
