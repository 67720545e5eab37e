/*
 * One act of a skill performance, identified by actId and type, fed targets, positions, target
 * steps, arbitration and finish by the caller, then performed and deleted.
 */
using Eternity.FlatBuffer;
using System;
using System.Collections.Generic;
using UnityEngine;

public interface ISkillAct
{
	event Action onFinish;

	event Action<ITarget> onTrigger;

	string actId
	{
		get;
	}

	ActEnum ActType
	{
		get;
	}

	Vector3? position
	{
		get;
		set;
	}

	ActPerform actPerform
	{
		get;
		set;
	}

	SkillPerform skillPerform
	{
		get;
	}

	void perform();

	void delete();

	void onFeedTargets(List<ITarget> targets);

	void onFeedPosition(Vector3 position);

	void onFeedTargetStep(ITarget target);

	void onFeedFinish();

	void onFeedArbitration(ArbitrationChain arbit);
}
