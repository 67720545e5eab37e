using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What the stage triggers share: the stage's config, the team its mobs make when the stage
/// starts (red, at the anchor, facing the anchor's way; a grouped stage's team joins the level's
/// grouped teams), and the test whether the player's heroes came near. A stage is finished when
/// its team is all dead, unless the kind of stage says otherwise.
/// </summary>
public abstract class StageBase : MonoBehaviour, IStageTrigger
{
	protected StageConfig stageConfig;
	protected Team team;
	protected bool started;

	public void setStage(StageConfig stageConfig)
	{
		this.stageConfig = stageConfig;
	}

	public virtual void start()
	{
		started = true;
	}

	public virtual bool isFinish()
	{
		return team != null && !team.isTeamAlive();
	}

	protected Team spawnTeam(List<LevelMob> mobs, CampEnum camp)
	{
		Team spawned = new Team(transform.forward, transform.position, false, camp);
		List<HeroData> heroes = new List<HeroData>();
		foreach (LevelMob mob in mobs)
			heroes.Add(LevelHeroData.createLevelHeroData(mob, null));
		spawned.init(heroes);
		spawned.createTeam();
		if (!string.IsNullOrEmpty(stageConfig.groupId))
		{
			spawned.groupId = stageConfig.groupId;
			SceneBuilder.Instance.mobaStage.groupedTeam.Add(spawned);
		}
		return spawned;
	}

	protected static bool playerNear(Vector3 position, float distance)
	{
		foreach (ICharacter hero in UnitSpawner.getPlayerChars())
		{
			if ((hero.getPosition() - position).magnitude <= distance)
				return true;
		}
		return false;
	}

	/// <summary>
	/// Spawns the stage's mobs in that camp and sends them to the stage of the kind given (the
	/// way out of a flee or escort stage); that stage, or null when the scene has none.
	/// </summary>
	protected T spawnAndMarch<T>(CampEnum camp) where T : StageBase
	{
		team = spawnTeam(stageConfig.stageMobs, camp);
		T[] stages = GameObject.FindObjectsOfType<T>();
		if (stages.Length == 0)
			return null;
		team.teamMoveTo(stages[0].transform.position);
		return stages[0];
	}
}
