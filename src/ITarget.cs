/*
 * Anything that can be attacked: identity, tag and camp, liveness, transforms and position, health
 * in absolute and normalized form, damage and heal handling, death, floating text, passive
 * triggers, AI attachment, disturbances and lift placement. Events report health changes, death,
 * damage taken and battle camp changes.
 */
using System;
using UnityEngine;

public interface ITarget
{
	event Action<float> HPListener;

	event Action DeadListener;

	/// <summary>
	/// Passes attacker, skill column and damage amount, matching onDamage's parameters.
	/// </summary>
	event Action<IAttacker, SkillColumn, int> DamageListener;

	event Action BattleCampChangeListener;

	string ID
	{
		get;
	}

	string tag
	{
		get;
		set;
	}

	CampEnum camp
	{
		get;
		set;
	}

	/// <summary>
	/// Read-only, unlike camp, which can be set.
	/// </summary>
	CampEnum battleCamp
	{
		get;
	}

	bool Alive
	{
		get;
		set;
	}

	Transform getTransform();

	Transform getDefaultHitTransform();

	Vector3 getPosition();

	string getName();

	float getHealthNormalized();

	void setHealthNormalized(float normalize);

	int getHealth();

	int getMaxHealth();

	float getScale();

	Vector3 getFacing();

	Vector3 getUpDirection();

	void hitRecover(HitRecoverType type);

	void setBattleData(HeroBattleData battleData);

	HeroBattleData getBattleData();

	void onDamage(IAttacker attacker, SkillColumn sc, int damage);

	void keepHP(float hpNormal);

	void dead();

	void floatingText(Color color, string text);

	void floatingBigText(Color color, string text);

	void triggerPassive(PassiveTriggerEvent triggerEvent);

	void onHealed(int health);

	void destroy();

	void setAI(IAI ai);

	IAI getAI();

	void traceState();

	float getBodyWidth();

	bool isTrivialTarget();

	void setTrivialTarget();

	void sendMessage(string msg);

	void focused(bool flag);

	void campDisturb(IDisturb disturb);

	void muteDisturb(IDisturb disturb);

	bool isMute();

	void putOnLift(ILift lift);

	Vector3 desiredVelocity();
}
