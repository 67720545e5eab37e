using Protocol;

/// <summary>An opponent's hero in a versus fight, as the server describes it.</summary>
public class TargetHeroData : HeroData
{
	private HeroDataProto hero;

	public TargetHeroData(HeroDataProto hero)
	{
		this.hero = hero;
	}

	public override string getUID()
	{
		return hero.UID;
	}

	public override int getJobId()
	{
		return hero.jobId;
	}

	public override int getLevel()
	{
		return hero.level;
	}

	public override int getEvolve()
	{
		return hero.evolve;
	}
}
