/// <summary>
/// A star rule of a level's game element (pass, star2, star3), judged on a won game: "time,N"
/// won within N seconds, "nodie" won with every hero alive, "die,N" with fewer than N heroes
/// lost.
/// </summary>
public abstract class StarCriteria : IStarCriteria
{
	protected MOBAControl game;
	protected int param;

	/// <summary>Null for no rule and for the kinds no campaign level gives (kill, flee).</summary>
	public static IStarCriteria create(StarConfig config, MOBAControl game)
	{
		if (config == null)
			return null;
		StarCriteria criteria;
		switch (config.starType)
		{
			case GameStarEnum.PassTimeLimite:
				criteria = new TimeLimitStar();
				break;
			case GameStarEnum.AllHeroAlive:
				criteria = new AllHeroAliveStar();
				break;
			case GameStarEnum.HeroDeadLess:
				criteria = new HeroDeadLessStar();
				break;
			default:
				return null;
		}
		criteria.setParam(config.param);
		criteria.init(game);
		return criteria;
	}

	public void setParam(string[] args)
	{
		if (args != null)
			param = StringUtil.integer(args[0]);
	}

	public void init(MOBAControl mobaGame)
	{
		game = mobaGame;
	}

	public abstract bool check();

	public abstract string getText();
}

public class TimeLimitStar : StarCriteria
{
	public override bool check()
	{
		return game.battleTimeUsed() <= param;
	}

	public override string getText()
	{
		return string.Format(Text.getText("starTime"), param);
	}
}

public class AllHeroAliveStar : StarCriteria
{
	public override bool check()
	{
		return game.deadHeroCount() == 0;
	}

	public override string getText()
	{
		return Text.getText("starNoDie");
	}
}

public class HeroDeadLessStar : StarCriteria
{
	public override bool check()
	{
		return game.deadHeroCount() < param;
	}

	public override string getText()
	{
		return string.Format(Text.getText("starDieLess"), param);
	}
}
