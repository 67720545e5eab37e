/// <summary>
/// The world boss's body: it stands where its building stands and fights with its skills, which
/// its WorldBossAI casts.
/// </summary>
public class LogicWorldBoss : LogicUnit, IWorldBoss, IBriefWorldBoss
{
	public string bossID { get; set; }
	public WorldBossPart part { get; set; }

	public override void destroy()
	{
		Spawner.Destroy(gameObject);
	}

	/// <summary>Casts the skill of that column at the target when it is ready.</summary>
	public bool castSkillOnTarget(SkillColumn column, ITarget target)
	{
		return castColumn(column, target);
	}
}
