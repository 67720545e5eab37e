using System;
using System.Collections.Generic;

/// <summary>
/// One act of a skill cast as it runs: it starts ActConfig.time ms into the cast, runs its act,
/// and finishes once the act and every sub-act started from it have finished. actRandId is the
/// id the cast's feeds use for it, unique within the cast.
/// </summary>
public class ActPerform
{
	public event Action OnFinish;
	public bool Started { get; private set; }
	public string actRandId;
	public ISkillAct action;
	public SkillConfig skillConfig;
	public SkillPerform skillPerform;
	public List<ActPerform> subActPerforms = new List<ActPerform>();
	public ITarget triggerTarget;

	private ActConfig config;
	private bool actDone;
	private bool finished;

	public ActPerform(SkillPerform skillPerform, ActPerform father, ActConfig config, ITarget triggerTarget)
	{
		this.skillPerform = skillPerform;
		this.config = config;
		this.triggerTarget = triggerTarget;
		skillConfig = skillPerform.skillConfig;
		actRandId = skillPerform.getNextActIndex().ToString();
		skillPerform.startTimer(config.time, _ => start());
	}

	public ActEnum ActType
	{
		get { return config.actFunc; }
	}

	public ActConfig getConfig()
	{
		return config;
	}

	public void addActPerform(ActPerform ap)
	{
		subActPerforms.Add(ap);
		ap.OnFinish += delegate()
		{
			subActPerforms.Remove(ap);
			tryFinish();
		};
	}

	/// <summary>Runs the act; sub-acts start each time it triggers on a target.</summary>
	private void start()
	{
		Started = true;
		if (action == null)
			action = new SkillAct(this);
		action.onTrigger += target => skillPerform.performActList(config.subActs, this, target);
		action.onFinish += delegate()
		{
			actDone = true;
			tryFinish();
		};
		action.perform();
	}

	private void tryFinish()
	{
		if (finished || !actDone || subActPerforms.Count > 0)
			return;
		finished = true;
		if (OnFinish != null)
			OnFinish();
	}
}
