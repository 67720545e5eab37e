/*
 * Squad controller: focusing and alerting on targets, moving leader or team, starting a fight,
 * listing alive or all members, and team rage. Callbacks are settable Action properties rather
 * than events, so assigning one replaces any earlier handler.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public interface ITeam
{
	Action OnStartFight
	{
		get;
		set;
	}

	Action OnStopFight
	{
		get;
		set;
	}

	Action<ITarget> OnFocus
	{
		get;
		set;
	}

	Action<ITarget> OnAlertEnemy
	{
		get;
		set;
	}

	Action onNavigationFinish
	{
		get;
		set;
	}

	Action onTeamAllDead
	{
		get;
		set;
	}

	Action<TeamMember> onHeroDead
	{
		get;
		set;
	}

	/// <summary>
	/// Carries rage as an int, while IGame's teamRageListener carries a float.
	/// </summary>
	Action<int> TeamRageListener
	{
		get;
		set;
	}

	ICharacter currentSkillToken
	{
		get;
	}

	void focusOn(ITarget target);

	void alertEnemy(ITarget target);

	void leaderMoveTo(Vector3 position);

	void teamMoveTo(Vector3 position);

	void startFight();

	List<TeamMember> getAliveTeamHeros();

	List<TeamMember> getAllTeamHeros();

	TeamMember getLeader();

	Transform getTeamTransform();

	int getTeamRage();

	float getTeamRageNormal();

	void addTeamRage(int rage);

	ITarget getFocusTarget();

	CampEnum getTeamCamp();
}
