/// <summary>
/// A stage of waiting mobs: they stand at the anchor from the stage's start and fight when the
/// player's heroes come within the trigger distance (the alert distance, or the stage trigger
/// distance for a boss stage).
/// </summary>
public class StageNormal : StageBase
{
	private float distance = Values.length(BattleConfig.AlertDistance);
	private bool fought;

	public void setDistance(float distance)
	{
		this.distance = distance;
	}

	public override void start()
	{
		base.start();
		team = spawnTeam(stageConfig.stageMobs, CampEnum.CampRed);
	}

	void Update()
	{
		if (team != null && !fought && playerNear(transform.position, distance))
		{
			fought = true;
			team.startFight();
		}
	}
}
