using Protocol;

/// <summary>An opponent's hero in a versus fight, as the server describes it.</summary>
public class TargetHeroData : ServerHeroData
{
	public TargetHeroData(HeroDataProto hero) : base(hero)
	{
	}
}
