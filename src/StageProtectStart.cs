/// <summary>
/// An escort stage: its units join the player's side and walk to the stage's end
/// (StageProtectExit); the stage is done when their leader gets there.
/// </summary>
public class StageProtectStart : StageBase
{
	private StageProtectExit exit;

	public override void start()
	{
		base.start();
		exit = spawnAndMarch<StageProtectExit>(CampEnum.CampBlue);
	}

	public override bool isFinish()
	{
		TeamMember leader = team == null ? null : team.getLeader();
		return exit != null && leader != null && leader.Alive
			&& (leader.HeroLogic.getPosition() - exit.transform.position).magnitude < 1;
	}
}
