using UnityEngine;

/// <summary>
/// A hold stage: its mobs attack from the start and the player's heroes must hold the place for
/// the hold time (BattleConfig holdPositionTime, seconds). Done when the time is up or the mobs
/// are all dead.
/// </summary>
public class StageHold : StageBase
{
	private float startTime;

	public override void start()
	{
		base.start();
		startTime = Time.time;
		team = spawnTeam(stageConfig.stageMobs, CampEnum.CampRed);
		team.startFight();
	}

	public override bool isFinish()
	{
		return started && Time.time - startTime >= float.Parse(BattleConfig.HoldPositonTime, System.Globalization.CultureInfo.InvariantCulture)
			|| base.isFinish();
	}
}
