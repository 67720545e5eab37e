using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The act an ActPerform runs. Attacks, heals, buffs, dots, hots and auras are settled by the
/// cast's arbiter for each target the actor feeds (an aura for its caster's camp); the outcome is
/// applied to the units, the effects over time handed to BuffDriver, and the act's sub-acts start
/// on each target settled. The other kinds are shown, not settled: here they end at once.
/// </summary>
public class SkillAct : ISkillAct
{
	public event Action onFinish;
	public event Action<ITarget> onTrigger;
	public ActPerform actPerform { get; set; }
	public Vector3? position { get; set; }

	private Queue<ITarget> settling = new Queue<ITarget>();
	private bool finished;

	public SkillAct(ActPerform actPerform)
	{
		this.actPerform = actPerform;
	}

	public string actId
	{
		get { return actPerform.actRandId; }
	}

	public ActEnum ActType
	{
		get { return actPerform.ActType; }
	}

	public SkillPerform skillPerform
	{
		get { return actPerform.skillPerform; }
	}

	public void perform()
	{
		switch (ActType)
		{
			case ActEnum.AttackPhysical:
			case ActEnum.AttackMagic:
			case ActEnum.AttackIgnoreDefense:
			case ActEnum.Heal:
			case ActEnum.Buff:
			case ActEnum.Dot:
			case ActEnum.Hot:
				skillPerform.registerNeedFeedAct(this);
				skillPerform.getSkillActor().feedActTargets(skillPerform, actId, skillPerform.getTargets());
				break;
			case ActEnum.Aura:
				skillPerform.registerNeedFeedAct(this);
				settling.Enqueue(skillPerform.caster);
				skillPerform.getArbiter().dealAura(skillPerform.caster, this, skillPerform.skillColumn);
				break;
			default:
				finish();
				break;
		}
	}

	public void onFeedTargets(List<ITarget> targets)
	{
		if (targets == null || targets.Count == 0)
		{
			finish();
			return;
		}
		IArbiterPrimitive arbiter = skillPerform.getArbiter();
		IAttacker caster = skillPerform.caster;
		SkillColumn column = skillPerform.skillColumn;
		foreach (ITarget target in targets)
		{
			settling.Enqueue(target);
			switch (ActType)
			{
				case ActEnum.Heal:
					arbiter.dealHeal(caster, target, actPerform, column);
					break;
				case ActEnum.Buff:
					arbiter.dealBuff(caster, target, this, column);
					break;
				case ActEnum.Dot:
					arbiter.dealDot(caster, target, this, column);
					break;
				case ActEnum.Hot:
					arbiter.dealHot(caster, target, this, column);
					break;
				default:
					arbiter.dealAttack(caster, target, actPerform, column);
					break;
			}
		}
	}

	public void onFeedArbitration(ArbitrationChain arbit)
	{
		ITarget target = settling.Dequeue();
		arbit.apply(skillPerform.skillColumn);
		BuffDriver.Instance.addOvertimes(skillPerform.getArbiter(), skillPerform.caster, this, skillPerform.skillColumn, arbit);
		if (onTrigger != null && target.Alive)
			onTrigger(target);
		if (settling.Count == 0)
			finish();
	}

	public void onFeedPosition(Vector3 position)
	{
		this.position = position;
	}

	public void onFeedTargetStep(ITarget target)
	{
	}

	public void onFeedFinish()
	{
		finish();
	}

	public void delete()
	{
		finish();
	}

	private void finish()
	{
		if (finished)
			return;
		finished = true;
		if (onFinish != null)
			onFinish();
	}
}
