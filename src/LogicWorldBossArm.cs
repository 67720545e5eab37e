/// <summary>
/// An arm of the world boss: a part with its own health (its part's attributes) that can be hit
/// apart from the body.
/// </summary>
public class LogicWorldBossArm : LogicUnit, IWorldBossArm, IBriefWorldBossArm
{
	public string bossID { get; set; }
	public WorldBossPart part { get; set; }

	public override void destroy()
	{
		Spawner.Destroy(gameObject);
	}
}
