/// <summary>
/// A stage whose mobs are born fighting: they attack as soon as the stage starts.
/// </summary>
public class StageBattleBorn : StageBase
{
	public override void start()
	{
		base.start();
		team = spawnTeam(stageConfig.stageMobs, CampEnum.CampRed);
		team.startFight();
	}
}
