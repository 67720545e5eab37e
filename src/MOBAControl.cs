using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The running lane-battle game that star criteria (IStarCriteria.init) are bound to and check
/// against. It holds the player's team and the level's stages: it starts the stages, sends the
/// team from stage to stage (by itself in auto fight, once the stage it went to is done), and ends
/// the game: lost when the player's team is all dead or the battle time runs out, won when no
/// enemy is left alive and every stage is done. The end is published as
/// GameEventType.GameComplete on its EventBus.
/// </summary>
public class MOBAControl : IGame
{
	public event Action<float> teamRageListener;

	public bool autoFight { get; set; }
	public bool autoSkill { get; set; }
	public bool isFinish { get { return finished; } }
	public bool isStartPlay { get { return started; } }
	public bool isInBattle { get { return BattleChain.isBattle(); } }

	/// <summary>Switched on, the team's AIs follow its leader.</summary>
	public bool teamMode
	{
		get { return teamModeOn; }
		set
		{
			teamModeOn = value;
			if (value)
			{
				foreach (TeamMember member in team.getAliveTeamHeros())
					member.HeroLogic.getCharAI().teamModeFollow();
			}
		}
	}

	private Team team;
	private bool teamModeOn;
	private SceneBuilder scene;
	private int timeLimit;
	private float startTime;
	private bool started;
	private bool finished;
	private bool win;
	private IStageTrigger currentStage;
	private bool paused;
	private float speed = 1;
	private EventBus eventBus = new EventBus();

	/// <summary>timeLimit is the battle time in seconds (0 for none).</summary>
	public MOBAControl(Team team, SceneBuilder scene, int timeLimit)
	{
		this.team = team;
		this.scene = scene;
		this.timeLimit = timeLimit;
		team.onTeamAllDead += () => finishGame(false);
		team.TeamRageListener += rage =>
		{
			if (teamRageListener != null)
				teamRageListener(team.getTeamRageNormal());
		};
		UnitSpawner.SpyTarget += (target, unitEvent) =>
		{
			if (unitEvent != UnitSpawner.UnitEvent.Dead || target.camp != CampEnum.CampRed)
				return;
			checkWin();
			if (!finished && autoFight && currentStage != null && currentStage.isFinish())
				goNextStage();
		};
	}

	/// <summary>
	/// Starts the clock and every stage of the level (their mobs take their places), and sends the
	/// team to the first.
	/// </summary>
	public void startPlay()
	{
		started = true;
		startTime = Time.time;
		if (UIManager.inst != null)
			UIManager.inst.openView<AddScriptForFightUINew>();
		eventBus.publish((int)GameEventType.GameStart);
		if (scene != null)
		{
			foreach (IStageTrigger stage in scene.mobaStage.stageTriggers)
				stage.start();
		}
		goNextStage();
	}

	private void checkWin()
	{
		if (UnitSpawner.hasAliveEnemy())
			return;
		if (scene != null)
		{
			foreach (IStageTrigger stage in scene.mobaStage.stageTriggers)
			{
				if (!stage.isFinish())
					return;
			}
		}
		finishGame(true);
	}

	private void finishGame(bool win)
	{
		if (finished)
			return;
		finished = true;
		this.win = win;
		eventBus.publish((int)GameEventType.GameComplete, win);
	}

	public void setAutoFight(bool flag)
	{
		autoFight = flag;
	}

	/// <summary>
	/// Sends the team to the first stage not yet done; once all are, to the nearest enemy left (a
	/// tower by the road).
	/// </summary>
	public void goNextStage()
	{
		if (scene == null)
			return;
		foreach (IStageTrigger stage in scene.mobaStage.stageTriggers)
		{
			if (!stage.isFinish())
			{
				currentStage = stage;
				team.teamMoveTo((stage as MonoBehaviour).transform.position);
				return;
			}
		}
		List<ITarget> left = BaseTarget.select(team.getLeader().HeroLogic, TargetCampEnum.Hostile, float.MaxValue);
		if (left.Count > 0)
			team.teamMoveTo(left[0].getPosition());
	}

	public void castUltimateSkill(int index)
	{
		if (index < team.Count && team[index].Alive)
			team[index].HeroLogic.getCharAI().commandUltimate();
	}

	public void pauseGame()
	{
		paused = true;
		Time.timeScale = 0;
	}

	public void continueGame()
	{
		paused = false;
		Time.timeScale = speed;
	}

	public void setGameSpeed(float speed)
	{
		this.speed = speed;
		if (!paused)
			Time.timeScale = speed;
	}

	public int getGameSpeed()
	{
		return (int)speed;
	}

	public bool isWin()
	{
		return win;
	}

	public void closeGame(bool userCommand = false)
	{
		finishGame(false);
	}

	public int battleTimeUsed()
	{
		return started ? (int)(Time.time - startTime) : 0;
	}

	public int battleTimeLeft()
	{
		return timeLimit <= 0 ? int.MaxValue : Math.Max(0, timeLimit - battleTimeUsed());
	}

	public bool isBattleTimeOut()
	{
		bool timeOut = battleTimeLeft() == 0;
		if (timeOut)
			finishGame(false);
		return timeOut;
	}

	public int deadHeroCount()
	{
		return team.Count - team.getAliveTeamHeros().Count;
	}

	public void gameTimer(int milliSec, Action<object> callback, object param = null)
	{
		BSTimer.startTimer(milliSec, p => callback(p), param);
	}

	public IBriefCharacter getTeamLeader()
	{
		return team.getLeader().HeroLogic as IBriefCharacter;
	}

	public IBriefCharacter getHero(int index)
	{
		return index < team.Count ? team[index].HeroLogic as IBriefCharacter : null;
	}

	public IBriefCharacter getBoss()
	{
		foreach (ICharacter character in UnitSpawner.getAllCharacters())
		{
			if (character.isBigBoss())
				return character as IBriefCharacter;
		}
		return null;
	}

	public int getPlayerTeamRage()
	{
		return team.getTeamRage();
	}

	public float getPlayerTeamRageNormalized()
	{
		return team.getTeamRageNormal();
	}

	public void switchTeamLeader(int index)
	{
		if (index < team.Count && team[index].Alive)
			team.changeTeamLeader(team[index]);
	}

	public bool couldNavigation()
	{
		return started && !finished && !isInBattle;
	}

	/// <summary>The first star is the win; the level's other two are not judged here.</summary>
	public void checkStar(out bool star1, out bool star2, out bool star3)
	{
		star1 = win;
		star2 = false;
		star3 = false;
	}

	public void getStarText(out string star1, out string star2, out string star3)
	{
		star1 = star2 = star3 = string.Empty;
	}

	public void noneBattleMode()
	{
		UnitSpawner.battleMode(false);
	}

	public void battleMode()
	{
		UnitSpawner.battleMode(true);
	}

	public EventBus getEventBus()
	{
		return eventBus;
	}

	public IGameDetail getGameDetail()
	{
		return null;
	}

	// The screens' side: the fight screen, its arrows and coin flights are not drawn here.
	public void setCoinFlyPosition(Vector3 pos) { }
	public void traceState() { }
	public void createDirectionArrow() { }
	public void updateDirectionArrow() { }
	public void cleanDirectionArrow() { }
	public GameObject getFightUI() { return UIManager.inst.getView<AddScriptForFightUINew>().gameObject; }
	public void lockInput(bool lockFlag) { }
}
