using UnityEngine;

/// <summary>
/// A flee stage: its mobs run for the stage's exit (StageFleeExit) from the start. The stage is
/// done when they are all dead or when they reach the exit, where they leave the field.
/// </summary>
public class StageFleeStart : StageBase
{
	private StageFleeExit exit;
	private bool escaped;

	public override void start()
	{
		base.start();
		exit = spawnAndMarch<StageFleeExit>(CampEnum.CampRed);
	}

	void Update()
	{
		if (exit == null || escaped || isFinish() || team.getLeader() == null)
			return;
		if ((team.getLeader().HeroLogic.getPosition() - exit.transform.position).magnitude < 1)
		{
			escaped = true;
			foreach (TeamMember member in team.getAliveTeamHeros())
				UnitSpawner.Destroy(member.HeroLogic);
		}
	}

	public override bool isFinish()
	{
		return escaped || base.isFinish();
	}
}
