/// <summary>
/// A skill as one caster has it, at its level: the level-dependent amounts of its acts.
/// </summary>
public class SkillData
{
	private HeroBattleData caster;
	private SkillConfig config;
	private int skillLevel;

	public SkillData(HeroBattleData caster, SkillConfig config, int skillLevel)
	{
		this.caster = caster;
		this.config = config;
		this.skillLevel = skillLevel;
	}

	/// <summary>
	/// Flat damage an attack act adds: its base (actParam[0]) plus the skill's levelAttack per
	/// level, as SkillConfig.skillpassivedata counts it.
	/// </summary>
	public float getAttackCure(ITarget target, float flatDamage)
	{
		if (config == null || config.levelProperty == null)
			return flatDamage;
		return config.levelProperty.levelAttack * skillLevel + flatDamage;
	}
}
