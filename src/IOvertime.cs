/*
 * Effect lasting over time, linking caster, target and skill act, with value, duration, grouping
 * and a visual effect. timeElapse takes a delta time; finish and OnFinish cover its end.
 */
using System;

public interface IOvertime
{
	event Action OnFinish;

	int OTID
	{
		get;
		set;
	}

	bool valid
	{
		get;
	}

	void finish();

	IAttacker caster
	{
		get;
		set;
	}

	ITarget target
	{
		get;
		set;
	}

	ISkillAct action
	{
		get;
		set;
	}

	Effect buffEffect
	{
		get;
		set;
	}

	float keepTime
	{
		get;
		set;
	}

	float value
	{
		get;
		set;
	}

	int addWay
	{
		get;
		set;
	}

	int buffGroup
	{
		get;
		set;
	}

	int buffGroupPattern
	{
		get;
		set;
	}

	int skillId
	{
		get;
	}

	SkillColumn skillColumn
	{
		get;
	}

	void timeElapse(float deltaTime);
}
