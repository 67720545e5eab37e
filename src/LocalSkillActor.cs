using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The skill actor of a unit whose casts are settled here (ActorType.Normal): each cast is a
/// SkillPerform judged by the actor's LocalArbiter, and every input an act asks for is fed to it
/// at once. A feed made while the cast is already applying one waits in its queue and is applied
/// right after it, in order.
/// </summary>
public class LocalSkillActor : ISkillPrimitive
{
	protected IAttacker caster;
	protected IArbiterPrimitive arbiter = new LocalArbiter();
	private HashSet<SkillPerform> feeding = new HashSet<SkillPerform>();

	public LocalSkillActor(IAttacker caster)
	{
		this.caster = caster;
	}

	public virtual SkillPerform SpawnSkillPerform(SkillConfig skill, SkillColumn skillColumn, SkillInput skillInput, int skillIndex)
	{
		SkillPerform skillPerform = new GameObject("skill" + skill.Id).AddComponent<SkillPerform>();
		skillPerform.skillIndex = skillIndex;
		skillPerform.setPrimitive(this, arbiter);
		skillPerform.initSkill(caster, skill, skillColumn, skillInput);
		return skillPerform;
	}

	public virtual void feedActTargets(SkillPerform skillPerform, string actId, List<ITarget> targets)
	{
		feed(skillPerform, PrimitiveType.FeedActTargets, actId, targets);
	}

	public virtual void feedActPosition(SkillPerform skillPerform, string actId, Vector3 position)
	{
		feed(skillPerform, PrimitiveType.FeedActPosition, actId, position);
	}

	public virtual void feedActTargetStep(SkillPerform skillPerform, string actId, ITarget target)
	{
		feed(skillPerform, PrimitiveType.FeedActTargetStep, actId, target);
	}

	public virtual void feedFinish(SkillPerform skillPerform, string actId)
	{
		feed(skillPerform, PrimitiveType.FeedFinish, actId);
	}

	public virtual void feedArbitration(SkillPerform skillPerform, string actId, ArbitrationChain arbitration)
	{
		feed(skillPerform, PrimitiveType.FeedArbitration, actId, arbitration);
	}

	protected void feed(SkillPerform skillPerform, PrimitiveType type, string actId, params object[] args)
	{
		skillPerform.pushFeed(type, actId, args);
		// execFeed keeps the feed it is applying at the head of the queue, so it must not be
		// entered again from inside that feed.
		if (!feeding.Add(skillPerform))
			return;
		try
		{
			skillPerform.execFeed();
		}
		finally
		{
			feeding.Remove(skillPerform);
		}
	}
}
