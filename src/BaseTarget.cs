using System.Collections.Generic;

/// <summary>
/// Picks a skill's targets by its target config: the units of the camp it names (hostile or
/// friendly to the caster's battle camp, the caster itself counting as friendly) that are alive
/// and within the skill's reach, nearest to the caster first, as many as the config's count (0
/// for all).
/// </summary>
public class BaseTarget
{
	private IAttacker caster;
	private SkillTargetConfig config;
	private List<ITarget> targets;
	private float range = float.MaxValue;

	public BaseTarget(IAttacker caster, SkillTargetConfig config)
	{
		this.caster = caster;
		this.config = config;
	}

	/// <summary>The skill's reach, centre to centre: its distance and a body width.</summary>
	public void setSkill(SkillPerform skillPerform)
	{
		range = skillPerform.skillConfig.distance + caster.getBodyWidth();
	}

	public void selectTarget()
	{
		targets = select(caster, config.targetCamp, range);
		if (config.targetCount > 0 && targets.Count > config.targetCount)
			targets.RemoveRange(config.targetCount, targets.Count - config.targetCount);
	}

	/// <summary>The selection, or null before selectTarget.</summary>
	public List<ITarget> getTargets()
	{
		return targets;
	}

	/// <summary>
	/// The live units of that camp (relative to self's battle camp) within range of self, nearest
	/// first. Outside a scene (no units spawned) there are none.
	/// </summary>
	public static List<ITarget> select(ITarget self, TargetCampEnum camp, float range)
	{
		List<ITarget> found = new List<ITarget>();
		ICollection<ITarget> all = UnitSpawner.getAllTarget();
		Relation wanted = camp == TargetCampEnum.Friendly ? Relation.Friendly : Relation.Hostile;
		foreach (ITarget target in all)
		{
			if (!target.Alive || CampManager.calcRelation(self.battleCamp, target.battleCamp) != wanted)
				continue;
			if ((target.getPosition() - self.getPosition()).magnitude <= range)
				found.Add(target);
		}
		found.Sort((a, b) => (a.getPosition() - self.getPosition()).sqrMagnitude.CompareTo((b.getPosition() - self.getPosition()).sqrMagnitude));
		return found;
	}
}
