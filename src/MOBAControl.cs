using System;
using UnityEngine;

/// <summary>
/// The running lane-battle game that star criteria (IStarCriteria.init) are bound to and check
/// against. It holds the player's team and the level's stages: it starts the stages, sends the
/// team from stage to stage and to the towers (by itself in auto fight, once a fight is over), and ends
/// the game: lost when the player's team is all dead or the battle time runs out, won when no
/// enemy is left alive and every stage is done. The end is published as
/// GameEventType.GameComplete on its EventBus; a won game's stars are judged by the level's
/// pass, star2 and star3 rules.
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
	// The level's pass, star2 and star3 rules (null for none).
	private IStarCriteria[] starCriteria = new IStarCriteria[3];
	private bool paused;
	private float speed = 1;
	private EventBus eventBus = new EventBus();

	/// <summary>timeLimit is the battle time in seconds (0 for none).</summary>
	public MOBAControl(Team team, SceneBuilder scene, int timeLimit)
	{
		this.team = team;
		this.scene = scene;
		this.timeLimit = timeLimit;
		team.onTeamAllDead += teamAllDead;
		team.TeamRageListener += rage =>
		{
			if (teamRageListener != null)
				teamRageListener(team.getTeamRageNormal());
		};
		UnitSpawner.SpyTarget += (target, unitEvent) =>
		{
			if (unitEvent == UnitSpawner.UnitEvent.Dead && target.camp == CampEnum.CampRed)
				checkWin();
		};
		if (scene != null)
		{
			starCriteria[0] = StarCriteria.create(scene.levelConfig.pass, this);
			starCriteria[1] = StarCriteria.create(scene.levelConfig.star2, this);
			starCriteria[2] = StarCriteria.create(scene.levelConfig.star3, this);
		}
	}

	/// <summary>
	/// Starts the clock (the game is lost when the time limit runs out) and every stage of the
	/// level (their mobs take their places), and sends the team to the first.
	/// </summary>
	public void startPlay()
	{
		started = true;
		startTime = Time.time;
		if (timeLimit > 0)
			gameTimer(timeLimit * 1000, p => finishGame(false));
		GameEvent.GameEventListener += onBattleState;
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

	protected virtual void checkWin()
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

	// In auto fight the team goes on when a fight is over, once the blow that ended it is done.
	private void onBattleState(int gameEvent, object[] args)
	{
		if (autoFight && gameEvent == DefineGameEvent.EVENT_BATTLE_STATE && !(bool)args[0])
		{
			gameTimer(0, p =>
			{
				if (!finished)
					goNextStage();
			});
		}
	}

	// The player's team has fallen: the game is lost.
	protected virtual void teamAllDead()
	{
		finishGame(false);
	}

	protected virtual void finishGame(bool win)
	{
		if (finished)
			return;
		finished = true;
		GameEvent.GameEventListener -= onBattleState;
		this.win = win;
		eventBus.publish((int)GameEventType.GameComplete, win);
	}

	public void setAutoFight(bool flag)
	{
		autoFight = flag;
	}

	/// <summary>
	/// Sends the team to the nearest of the first stage not yet done and the enemy towers still
	/// standing, those by the stages already done too.
	/// </summary>
	public void goNextStage()
	{
		if (scene == null)
			return;
		Vector3 from = team.getLeader().HeroLogic.getPosition();
		Vector3? to = null;
		foreach (IStageTrigger stage in scene.mobaStage.stageTriggers)
		{
			if (!stage.isFinish())
			{
				to = (stage as MonoBehaviour).transform.position;
				break;
			}
		}
		foreach (ITarget target in UnitSpawner.getAllTarget())
		{
			if (target is ITower && target.Alive && target.camp == CampEnum.CampRed
				&& (to == null || (target.getPosition() - from).magnitude < (to.Value - from).magnitude))
				to = target.getPosition();
		}
		if (to != null)
			team.teamMoveTo(to.Value);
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

	/// <summary>
	/// The first star is the win within the level's pass rule, the others their rules met as
	/// well; a star the level gives no rule for comes with the win.
	/// </summary>
	public void checkStar(out bool star1, out bool star2, out bool star3)
	{
		star1 = win && meets(0);
		star2 = star1 && meets(1);
		star3 = star1 && meets(2);
	}

	private bool meets(int star)
	{
		return starCriteria[star] == null || starCriteria[star].check();
	}

	/// <summary>Each star's rule as the player reads it ("" for none).</summary>
	public void getStarText(out string star1, out string star2, out string star3)
	{
		star1 = starText(0);
		star2 = starText(1);
		star3 = starText(2);
	}

	private string starText(int star)
	{
		return starCriteria[star] == null ? string.Empty : starCriteria[star].getText();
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
