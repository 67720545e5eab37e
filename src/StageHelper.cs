/// <summary>
/// The first level's helpers: its units come out on the player's side and fight with the
/// player's heroes. The stage is done once they are out.
/// </summary>
public class StageHelper : StageBase
{
	public override void start()
	{
		base.start();
		team = spawnTeam(stageConfig.stageMobs, CampEnum.CampBlue);
		foreach (TeamMember member in team.getAllTeamHeros())
			member.HeroLogic.BattleHeroType = BattleHeroEnum.HelperHero;
		team.startFight();
	}

	public override bool isFinish()
	{
		return started;
	}
}
