/*
 * Read-mostly view of a battle character for display code: health, rage and cooldown queries,
 * leader and skill-cast events, plus casting a skill on another brief character.
 */
using System;
using UnityEngine;

public interface IBriefCharacter : IBriefTarget
{
	event Action<bool> OnLeader;

	event Action<int, bool> SkillCDListener;

	event Action<float> RageListener;

	event Action<SkillColumn> OnHeroCastSkill;

	/// <summary>
	/// Redeclares Alive with a setter, where IBriefTarget's Alive is get-only.
	/// </summary>
	bool Alive
	{
		get;
		set;
	}

	int getDamageCount();

	int getRage();

	float getRageNormalized();

	int getHealth();

	float getHealthNormalized();

	HeroData getHeroData();

	float getCDTime(SkillColumn sc);

	float getCDNormalized(SkillColumn sc);

	bool isTeamLeader();

	bool isPlayer();

	bool isBigBoss();

	bool isSkillCastable(SkillColumn sc);

	void castSkillOnTarget(SkillColumn skill, IBriefCharacter target);

	Transform getTransform();
}
