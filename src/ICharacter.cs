/*
 * Full battle character contract: an attacker and target that can ride a carrier, with events for
 * creation, skill cooldowns, rage, casts and battle state. It covers status effects, movement and
 * facing, skill checks and casting, health bar and visual effects, team membership and access to
 * its own AI.
 */
using Eternity.FlatBuffer;
using System;
using UnityEngine;

public interface ICharacter : IAttacker, ITarget, IPassenger
{
	event Action OnCreateOK;

	event Action<int, bool> SkillCDListener;

	event Action<float> RageListener;

	event Action<ITarget, SkillColumn> OnCastSkill;

	event Action<bool> BattleListener;

	bool localCollide
	{
		get;
		set;
	}

	TeamMember teamHero
	{
		get;
		set;
	}

	BattleHeroEnum BattleHeroType
	{
		get;
		set;
	}

	/// <summary>
	/// Get-only, while teamHero can be replaced.
	/// </summary>
	ITeam MyTeam
	{
		get;
	}

	void cheer();

	void showUp();

	bool isShowUping();

	void showSound();

	void chargeDirection(Vector3 vector, float speed);

	void chargeToPoint(Vector3 point, float speed);

	void stun(float time);

	void sleep(float time);

	void frozen(float time);

	void banish(float time);

	void stoned(float time);

	void poisoned(float time);

	/// <summary>
	/// scale defaults to 1.2, as in ICharPrimitive.angryEffect.
	/// </summary>
	void angry(float time, float scale = 1.2f);

	void beatBack(Vector3 direction);

	/// <summary>
	/// Unlike ICharPrimitive.beatBounce, both arguments are required here.
	/// </summary>
	void beatBounce(float time, bool hitGround);

	void castSkillOnTarget(SkillColumn skill, ITarget target);

	/// <summary>
	/// Takes a full SkillConfig plus its column, where castSkillOnTarget takes only the column.
	/// </summary>
	void castSkill(SkillConfig skill, SkillColumn skillColumn, ITarget target);

	void showHealthBar(bool show);

	void removeHealthBar();

	void breakAllSkills();

	bool isCooldown(SkillColumn sc);

	int getSkillCD(SkillColumn sc);

	bool isSkillValid(SkillColumn sc);

	bool isSkillCastable(SkillColumn sc);

	bool isSkillNeedHostileTarget(SkillColumn sc);

	void facingUser();

	void directLookat(Vector3 lookat);

	void directFacing(Vector3 direction);

	void executePassive();

	SkillPosition getSkillPositions();

	void ultimatePose();

	bool isPlayer();

	bool isBigBoss();

	void blink(Vector3 position, Vector3 lookat);

	/// <summary>
	/// speed defaults to 1.
	/// </summary>
	void move(Vector3 direction, float speed = 1f);

	void stopMove();

	void setLeader(bool flag);

	LogicState getLogicState();

	bool inAttackDistance(SkillColumn skill, ITarget target);

	float beyondAttackDistance(SkillColumn skill, ITarget target);

	float getAlertRadius();

	HeroData getHeroData();

	SkillColumn getSkillCasting();

	void setBattleFlag(bool flag);

	void setSpeedRatio(float ratio);

	void popChat(string txt);

	void outline(Color color);

	void cartoon();

	void cleanCartoon();

	/// <summary>
	/// Duration is given in milliseconds, per miliSec.
	/// </summary>
	void bossShowup(string clip, int miliSec);

	void stopBossShow();

	ICharAI getCharAI();

	Vector3 getVelocity();

	void removeDamageText();
}
