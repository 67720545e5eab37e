using Protocol;

/// <summary>A hero as the server describes it: the player's own or an opponent's.</summary>
public abstract class ServerHeroData : HeroData
{
	private HeroDataProto hero;

	protected ServerHeroData(HeroDataProto hero)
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
