/// <summary>
/// Where the first level's helpers leave: at its start every helper still on the field goes.
/// </summary>
public class StageHideHelper : StageBase
{
	public override void start()
	{
		base.start();
		foreach (ICharacter hero in UnitSpawner.getPlayerChars())
		{
			if (hero.BattleHeroType == BattleHeroEnum.HelperHero)
				UnitSpawner.Destroy(hero);
		}
	}

	public override bool isFinish()
	{
		return started;
	}
}
