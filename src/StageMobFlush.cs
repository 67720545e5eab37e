using System.Collections.Generic;

/// <summary>
/// A stage of waves: the level's flushes with this stage's index come one after another, each
/// when the one before is all dead, fighting as they come. Done when the last wave is dead.
/// </summary>
public class StageMobFlush : StageBase
{
	private List<FlushConfig> waves = new List<FlushConfig>();
	private int nextWave;

	public override void start()
	{
		base.start();
		foreach (FlushConfig flush in SceneBuilder.Instance.levelConfig.flushList)
		{
			if (flush.index == stageConfig.index)
				waves.Add(flush);
		}
		nextFlush();
	}

	private void nextFlush()
	{
		if (nextWave >= waves.Count)
			return;
		team = spawnTeam(waves[nextWave++].flushMobs, CampEnum.CampRed);
		team.startFight();
	}

	void Update()
	{
		if (team != null && !team.isTeamAlive())
			nextFlush();
	}

	public override bool isFinish()
	{
		return started && nextWave >= waves.Count && (team == null || !team.isTeamAlive());
	}
}
