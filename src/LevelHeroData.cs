/// <summary>
/// A monster placed by a level: the LevelMob row gives its job, level, evolve, skill level, tag
/// and any stats that replace the mob table's.
/// </summary>
public class LevelHeroData : HeroData
{
	private LevelMob levelMob;
	private string uid;

	/// <summary>uid names the unit; null gives it one made from the mob.</summary>
	public static LevelHeroData createLevelHeroData(LevelMob levelMob, string uid)
	{
		LevelHeroData data = new LevelHeroData();
		data.levelMob = levelMob;
		data.uid = uid != null ? uid : "mob" + levelMob.jobId + "_" + levelMob.level;
		return data;
	}

	public LevelMob getLevelMobConfig()
	{
		return levelMob;
	}

	public bool isBigBoss()
	{
		return levelMob.bossFlag == BattleHeroEnum.BigBoss;
	}

	public override string getUID()
	{
		return uid;
	}

	public override int getJobId()
	{
		return levelMob.jobId;
	}

	public override int getLevel()
	{
		return levelMob.level;
	}

	public override int getEvolve()
	{
		return levelMob.evolve;
	}

	public override int getSkillLevel(SkillColumn column)
	{
		return levelMob.skillLevel;
	}

	public override string getTag()
	{
		return levelMob.tag;
	}

	public override float[] getBattleAttributes()
	{
		float[] attribs = base.getBattleAttributes();
		replace(attribs, AttributeEnum.ATTRIB_HPMAX, levelMob.hp);
		replace(attribs, AttributeEnum.ATTRIB_HP, levelMob.hp);
		replace(attribs, AttributeEnum.ATTRIB_RAGE, levelMob.rage);
		replace(attribs, AttributeEnum.ATTRIB_ATKP, levelMob.atkp);
		replace(attribs, AttributeEnum.ATTRIB_ATKM, levelMob.atkm);
		replace(attribs, AttributeEnum.ATTRIB_CRIT, levelMob.crit);
		replace(attribs, AttributeEnum.ATTRIB_DEFP, levelMob.defp);
		replace(attribs, AttributeEnum.ATTRIB_DEFM, levelMob.defm);
		replace(attribs, AttributeEnum.ATTRIB_PENETRATIONP, levelMob.penp);
		replace(attribs, AttributeEnum.ATTRIB_PENETRATIONM, levelMob.penm);
		replace(attribs, AttributeEnum.ATTRIB_IGNORE_DEFP, levelMob.ignp);
		replace(attribs, AttributeEnum.ATTRIB_IGNORE_DEFM, levelMob.ignm);
		return attribs;
	}

	/// <summary>A stat the level gives (not 0) replaces the table's.</summary>
	private static void replace(float[] attribs, AttributeEnum attrib, float value)
	{
		if (value != 0)
			attribs[(int)attrib] = value;
	}
}
