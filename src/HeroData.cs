/// <summary>
/// A hero as a battle takes it: which job at which level and evolve, its skills per slot, and the
/// attributes it starts a fight with. Player heroes, level mobs and versus heroes differ in where
/// these come from.
/// </summary>
public abstract class HeroData
{
	public abstract string getUID();

	public abstract int getJobId();

	public abstract int getLevel();

	public virtual int getEvolve()
	{
		return 0;
	}

	public virtual int getSkillLevel(SkillColumn column)
	{
		return 1;
	}

	public JobConfig getJobConfig()
	{
		return JobTable.getJobById(getJobId());
	}

	/// <summary>The skill in that slot of the job, or null when the slot is empty.</summary>
	public SkillConfig getSkillConfig(SkillColumn column)
	{
		JobConfig job = getJobConfig();
		if (job == null)
			return null;
		return SkillTable.getSkill(job.getSkillId((int)column));
	}

	public HeroRowEnum getRowType()
	{
		return getJobConfig().row;
	}

	public ElementType getElementType()
	{
		return getJobConfig().element;
	}

	/// <summary>The jobs 1 to 33 are the heroes proper; later jobs are monsters and helpers.</summary>
	public bool isMainHero()
	{
		return getJobId() >= 1 && getJobId() <= 33;
	}

	public MobConfig getMobConfig()
	{
		return MobTable.getMobJobIdAndEvolve(getJobId(), getEvolve());
	}

	/// <summary>The battle tag of the unit (a level's name for a mob), or null.</summary>
	public virtual string getTag()
	{
		return null;
	}

	/// <summary>
	/// Starting attributes by AttributeEnum index: the mob table's base values, the growable
	/// first five (max health, attacks, defences) grown by their step for each level above 1, and
	/// current health full.
	/// </summary>
	public virtual float[] getBattleAttributes()
	{
		float[] attribs = new float[(int)AttributeEnum.ATTRIB_COUNT];
		MobConfig mob = getMobConfig();
		if (mob != null)
		{
			System.Array.Copy(mob.attribsNormal, attribs, mob.attribsNormal.Length);
			for (int i = 0; i < mob.atrribsGrowable.Length; i++)
				attribs[i] += mob.atrribsGrowable[i] * (getLevel() - 1);
		}
		attribs[(int)AttributeEnum.ATTRIB_HP] = attribs[(int)AttributeEnum.ATTRIB_HPMAX];
		return attribs;
	}
}
