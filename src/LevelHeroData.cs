/// <summary>
/// A monster placed by a level: the LevelMob row gives its job, level, evolve, skill level and
/// tag.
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
}
