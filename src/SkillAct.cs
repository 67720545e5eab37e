using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The act an ActPerform runs, on the targets the actor feeds it: a sub-act's trigger target,
/// else those the skill's target rule picks (SkillTarget). Attacks, heals, buffs, dots, hots and
/// auras are settled by the cast's arbiter for each target (an aura for its caster's camp); the
/// outcome is applied to the units and the effects over time handed to BuffDriver. Control acts
/// hold each target for their time; projectiles fly at each target on their path (LineMove,
/// FollowMove, FlybackMove) and a charge carries the caster to it; a trigger hooks a
/// PassiveTrigger on each target. The act's sub-acts start on each target settled (unless it
/// missed, was dodged or met an immunity), held or reached, and for a trigger each time it
/// fires. The other kinds are shown, not settled: here they end at once. Params: control acts
/// their time in ms (beat back its distance), projectiles and the charge their speed (follow and
/// channel objects the ms they stay on the target), a trigger its PassiveTriggerEvent.
/// </summary>
public class SkillAct : ISkillAct
{
	public event Action onFinish;
	public event Action<ITarget> onTrigger;
	public ActPerform actPerform { get; set; }
	public Vector3? position { get; set; }

	private Queue<ITarget> settling = new Queue<ITarget>();
	private int landing;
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

	private IAttacker caster
	{
		get { return skillPerform.caster; }
	}

	private string param
	{
		get { return actPerform.getConfig().actParam[0]; }
	}

	public void perform()
	{
		if (ActType == ActEnum.Aura)
		{
			skillPerform.registerNeedFeedAct(this);
			landing = 1;
			settling.Enqueue(caster);
			skillPerform.getArbiter().dealAura(caster, this, skillPerform.skillColumn);
		}
		else if (onTarget() != null)
		{
			skillPerform.registerNeedFeedAct(this);
			skillPerform.getSkillActor().feedActTargets(skillPerform, actId, targets());
		}
		else
			finish();
	}

	/// <summary>What the act does to each of its targets; null for a kind only shown.</summary>
	private Action<ITarget> onTarget()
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
				return settle;
			case ActEnum.Stun:
			case ActEnum.Mute:
			case ActEnum.Taunt:
			case ActEnum.Charm:
			case ActEnum.BeatBack:
			case ActEnum.BeatBounce:
				return hold;
			case ActEnum.MissileObject:
			case ActEnum.JavelinObject:
			case ActEnum.ArrowObject:
			case ActEnum.BulletObject:
			case ActEnum.Rocket:
			case ActEnum.FollowObject:
			case ActEnum.ChannelObject:
			case ActEnum.Flyback:
			case ActEnum.Charge:
				return launch;
			case ActEnum.AddTrigger:
				return hook;
		}
		return null;
	}

	private List<ITarget> targets()
	{
		if (actPerform.triggerTarget != null)
			return new List<ITarget> { actPerform.triggerTarget };
		List<ITarget> targets = new SkillTarget(skillPerform, skillPerform.skillInput.inputTarget).getTargets();
		targets.Remove(null);
		return targets;
	}

	public void onFeedTargets(List<ITarget> targets)
	{
		if (targets == null || targets.Count == 0)
		{
			finish();
			return;
		}
		landing = targets.Count;
		foreach (ITarget target in targets)
			onTarget()(target);
	}

	private void settle(ITarget target)
	{
		IArbiterPrimitive arbiter = skillPerform.getArbiter();
		SkillColumn column = skillPerform.skillColumn;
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

	/// <summary>Holds a living character for the act's time, or beats it back its distance.</summary>
	private void hold(ITarget held)
	{
		ICharacter target = held as ICharacter;
		if (target != null && target.Alive)
			control(target);
		hit(held);
		done();
	}

	private void control(ICharacter target)
	{
		float time = XmlLoad.convertInt(param) / 1000f;
		switch (ActType)
		{
			case ActEnum.Stun:
				target.stun(time);
				break;
			case ActEnum.BeatBounce:
				target.beatBounce(time, true);
				break;
			case ActEnum.BeatBack:
				target.beatBack((target.getPosition() - caster.getPosition()).normalized * XmlLoad.convertFloat(param));
				break;
			case ActEnum.Taunt:
				ICharAI ai = target.getAI() as ICharAI;
				if (ai != null)
					ai.tauntBy(caster, time);
				break;
			case ActEnum.Mute:
				target.muteDisturb(new TimeDisturb(time));
				break;
			case ActEnum.Charm:
				target.campDisturb(new TimeDisturb(time));
				break;
		}
	}

	/// <summary>
	/// Sends a projectile (the charging caster for a charge) at the target on its path; it lands
	/// when a line path arrives, a flyback path turns back (it ends back at the caster), or a
	/// follow path's time is up.
	/// </summary>
	private void launch(ITarget target)
	{
		Transform from = caster.getDefaultMissilePosition();
		Vector3 toward = target.getPosition() - from.position;
		Flight flight = new Flight();
		flight.moved = ActType == ActEnum.Charge ? caster.getTransform() : Spawner.createEmpty(from.position, from.rotation).transform;
		float speed = XmlLoad.convertFloat(param);
		switch (ActType)
		{
			case ActEnum.Flyback:
				FlybackMove flyback = new FlybackMove(from, toward, speed, toward.magnitude);
				flyback.OnFlyback += () => hit(target);
				flyback.OnArrive += () => land(flight, null);
				flight.path = flyback;
				break;
			case ActEnum.FollowObject:
			case ActEnum.ChannelObject:
				flight.path = new FollowMove(target.getDefaultHitTransform());
				BSTimer.startTimer(XmlLoad.convertInt(param), _ => land(flight, target));
				break;
			case ActEnum.Charge:
				Vector3 contact = target.getPosition() - toward.normalized * (caster.getBodyWidth() + target.getBodyWidth()) / 2;
				LineMove charge = new LineMove(flight.moved, from, contact, speed, target);
				charge.OnArrive += () => land(flight, target);
				flight.path = charge;
				break;
			default:
				LineMove line = new LineMove(flight.moved, from, target.getDefaultHitTransform(), speed, target);
				line.OnArrive += () => land(flight, target);
				flight.path = line;
				break;
		}
		skillPerform.addUpdate(flight);
	}

	private void land(Flight flight, ITarget target)
	{
		skillPerform.removeUpdate(flight);
		if (flight.moved != caster.getTransform())
			Spawner.Destroy(flight.moved.gameObject);
		if (target != null)
			hit(target);
		done();
	}

	/// <summary>The passive fires the act's sub-acts on the unit it is on, until the unit dies.</summary>
	private void hook(ITarget target)
	{
		PassiveTrigger trigger = new PassiveTrigger((PassiveTriggerEvent)XmlLoad.convertInt(param), _ => hit(target));
		trigger.OnFinish += done;
		target.getBattleData().addTrigger(trigger);
		target.DeadListener += () => trigger.myPool.removeTrigger(trigger);
	}

	public void onFeedArbitration(ArbitrationChain arbit)
	{
		ITarget target = settling.Dequeue();
		arbit.apply(skillPerform.skillColumn);
		BuffDriver.Instance.addOvertimes(skillPerform.getArbiter(), caster, this, skillPerform.skillColumn, arbit);
		if (!evaded(arbit))
			hit(target);
		done();
	}

	/// <summary>A miss, a dodge or an immunity: the arbiter's chain holds that outcome alone.</summary>
	private static bool evaded(ArbitrationChain arbit)
	{
		foreach (Arbitration first in arbit)
		{
			return first.result == ArbitrateResult.Missing || first.result == ArbitrateResult.Dodge || first.result == ArbitrateResult.Invincible
				|| first.result == ArbitrateResult.ImmPhysic || first.result == ArbitrateResult.ImmMagic;
		}
		return false;
	}

	/// <summary>Starts the sub-acts on a target still alive.</summary>
	private void hit(ITarget target)
	{
		if (onTrigger != null && target.Alive)
			onTrigger(target);
	}

	/// <summary>One target is done with; the act ends with the last.</summary>
	private void done()
	{
		if (--landing == 0)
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

	/// <summary>A projectile (or the charging caster) moved along its path each frame of the cast.</summary>
	private class Flight : Updateable
	{
		public ObjectMove path;
		public Transform moved;

		public void update()
		{
			path.move(Time.deltaTime);
			moved.position = path.getPosition();
		}
	}
}
