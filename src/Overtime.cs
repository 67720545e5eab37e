using System;

/// <summary>
/// What buffs, dots and hots share: who gave it to whom by which act, its value and stacking
/// rules, and its clock. keepTime is in seconds; the effect finishes once it has run that long
/// after its delay. A persistent one, or one given for time 0, does not run out.
/// </summary>
public abstract class Overtime : IOvertime
{
	public event Action OnFinish;
	public int OTID { get; set; }
	public bool valid { get; private set; }
	public IAttacker caster { get; set; }
	public ITarget target { get; set; }
	public ISkillAct action { get; set; }
	public Effect buffEffect { get; set; }
	public float keepTime { get; set; }
	public float value { get; set; }
	public int addWay { get; set; }
	public int buffGroup { get; set; }
	public int buffGroupPattern { get; set; }
	public int skillId { get; private set; }
	public SkillColumn skillColumn { get; private set; }
	public bool persistFlag { get; set; }
	public float buffDelayTime { get; set; }

	/// <summary>Seconds since the effect was given.</summary>
	protected float elapsed;

	protected Overtime(IAttacker caster, ITarget target, ISkillAct action, SkillColumn skillColumn, BuffParam param, int otid, float value)
	{
		valid = true;
		OTID = otid;
		this.caster = caster;
		this.target = target;
		this.action = action;
		this.skillColumn = skillColumn;
		this.value = value;
		skillId = action.actPerform.skillConfig.Id;
		keepTime = param.getBuffTime() / 1000f;
		buffDelayTime = param.getBuffDelayTime() / 1000f;
		addWay = param.getEnum();
		buffGroup = param.getBuffGroup();
		buffGroupPattern = param.getBuffGroupPattern();
	}

	public void timeElapse(float deltaTime)
	{
		if (!valid)
			return;
		elapsed += deltaTime;
		if (elapsed < buffDelayTime)
			return;
		act(elapsed - buffDelayTime);
		if (valid && !persistFlag && keepTime > 0 && elapsed - buffDelayTime >= keepTime)
			finish();
	}

	/// <summary>Runs the effect up to activeTime seconds after the delay.</summary>
	protected virtual void act(float activeTime)
	{
	}

	public void finish()
	{
		if (!valid)
			return;
		valid = false;
		if (buffEffect != null)
			buffEffect.destroy();
		if (OnFinish != null)
			OnFinish();
	}
}

/// <summary>
/// An attribute change held by a unit's BuffPool (or a camp's AuraPool). A buff given for time 0
/// lasts for the next reading of its attribute only.
/// </summary>
public class Buff : Overtime, IBuff
{
	public int buffAttribute { get; set; }

	public Buff(IAttacker caster, ITarget target, ISkillAct action, SkillColumn skillColumn, BuffParam param, int otid, int attribute, float value)
		: base(caster, target, action, skillColumn, param, otid, value)
	{
		buffAttribute = attribute;
	}

	public float getValue(int attr)
	{
		return attr == buffAttribute ? value : 0;
	}

	public bool isOnceBuff(int attr)
	{
		return attr == buffAttribute && keepTime == 0 && !persistFlag;
	}
}

/// <summary>
/// Damage or healing dealt once a second after the delay, each tick settled by the arbiter, until
/// the time runs out.
/// </summary>
public abstract class DotHot : Overtime, IDotHot
{
	public const float period = 1f;

	protected IArbiterPrimitive arbiter;
	private int ticks;

	protected DotHot(IArbiterPrimitive arbiter, IAttacker caster, ITarget target, ISkillAct action, SkillColumn skillColumn, BuffParam param, int otid, float value)
		: base(caster, target, action, skillColumn, param, otid, value)
	{
		this.arbiter = arbiter;
	}

	protected override void act(float activeTime)
	{
		while (valid && (ticks + 1) * period <= Math.Min(activeTime, keepTime))
		{
			ticks++;
			if (!target.Alive)
			{
				finish();
				return;
			}
			tick();
		}
	}

	protected abstract void tick();
}

public class Dot : DotHot
{
	public Dot(IArbiterPrimitive arbiter, IAttacker caster, ITarget target, ISkillAct action, SkillColumn skillColumn, BuffParam param, int otid, float value)
		: base(arbiter, caster, target, action, skillColumn, param, otid, value)
	{
	}

	protected override void tick()
	{
		arbiter.dealDotDamage(this);
	}
}

public class Hot : DotHot
{
	public Hot(IArbiterPrimitive arbiter, IAttacker caster, ITarget target, ISkillAct action, SkillColumn skillColumn, BuffParam param, int otid, float value)
		: base(arbiter, caster, target, action, skillColumn, param, otid, value)
	{
	}

	protected override void tick()
	{
		arbiter.dealHotCure(this);
	}
}
