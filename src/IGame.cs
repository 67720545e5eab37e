/*
 * Facade a battle UI uses to drive and query a running game: auto-fight and auto-skill flags,
 * speed and pause, ultimates, team leader switching, timers, star checks, direction arrows, input
 * locking and closing. It also hands out the event bus and a game detail object for mode-specific
 * data.
 */
using System;
using UnityEngine;

public interface IGame
{
	event Action<float> teamRageListener;

	bool autoFight
	{
		get;
		set;
	}

	bool isFinish
	{
		get;
	}

	bool autoSkill
	{
		get;
		set;
	}

	bool isStartPlay
	{
		get;
	}

	bool teamMode
	{
		get;
		set;
	}

	void setAutoFight(bool flag);

	void goNextStage();

	void castUltimateSkill(int index);

	void pauseGame();

	void continueGame();

	bool isInBattle
	{
		get;
	}

	void setGameSpeed(float speed);

	/// <summary>
	/// Returns an int, although setGameSpeed takes a float.
	/// </summary>
	int getGameSpeed();

	bool isWin();

	void closeGame(bool userCommand = false);

	int battleTimeLeft();

	int battleTimeUsed();

	int deadHeroCount();

	void gameTimer(int milliSec, Action<object> callback, object param = null);

	IBriefCharacter getTeamLeader();

	IBriefCharacter getHero(int index);

	IBriefCharacter getBoss();

	int getPlayerTeamRage();

	float getPlayerTeamRageNormalized();

	void switchTeamLeader(int index);

	void setCoinFlyPosition(Vector3 pos);

	void traceState();

	void createDirectionArrow();

	void updateDirectionArrow();

	void cleanDirectionArrow();

	bool couldNavigation();

	/// <summary>
	/// Fills three flags, one per star, through out parameters.
	/// </summary>
	void checkStar(out bool star1, out bool star2, out bool star3);

	void getStarText(out string star1, out string star2, out string star3);

	void noneBattleMode();

	void battleMode();

	GameObject getFightUI();

	void lockInput(bool lockFlag);

	EventBus getEventBus();

	IGameDetail getGameDetail();

	bool isBattleTimeOut();
}
