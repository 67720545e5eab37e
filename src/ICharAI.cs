/*
 * Per-character AI on top of the battle toggle: movement and plot commands, targeting, skill and
 * ultimate commands, taunts, following and guard tower assignment, with OnNavigationFinish raised
 * when navigation ends.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public interface ICharAI : IAI
{
	event Action OnNavigationFinish;

	bool isTakePosition();

	void setGuardTower(ITower tower);

	void followTarget(ICharacter target, Vector3 offset);

	void commandMoveTo(Vector3 position);

	void commandPlotMove(Vector3 position);

	void commandStopMove();

	void commandTarget(ITarget target);

	void commandUltimate();

	void commandCastSkill(SkillColumn skillColumn);

	void setSkillTriggers(List<MobSkillTrigger> triggers);

	void tauntBy(ITarget target, float time);

	void teamModeFollow();

	bool isNavigation();

	bool isFollowing();

	void stopMove();
}
