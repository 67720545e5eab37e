/*
 * Runs one skill cast from chant to finish on a Unity component. initSkill either starts a chant
 * timer, whose expiry calls performPhase, or goes straight to performPhase for passive skills.
 * performPhase turns the configured act list into ActPerform objects. When the last top-level act
 * reports finish, the skill finishes and destroys its GameObject. Update drives the skill timers
 * and registered updateables, and feeds queued by pushFeed are delivered in order once their
 * target act has registered.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class SkillPerform : MonoBehaviour
{
	public int skillIndex;
	/// <summary>
	/// Per-cast key/value store; Add throws on a duplicate key, so callers must remove a key before
	/// adding it again.
	/// </summary>
	private Dictionary<string, object> skillVariable = new Dictionary<string, object>();
	private List<ActPerform> actPerforms = new List<ActPerform>();
	private List<ITarget> historyTargets = new List<ITarget>();
	private Dictionary<string,ISkillAct> needFeedActs = new Dictionary<string, ISkillAct>();
	/// <summary>
	/// Created in initSkill and advanced in milliseconds by Update.
	/// </summary>
	private BSTimerSortList skillTimers;
	private List<Updateable> updateList = new List<Updateable>();
	private LinkedList<FeedAct> feedCache = new LinkedList<FeedAct>();
	private float plusChantTime;
	public event Action OnFinish;
    public bool Finish { get; set; }
    public SkillInput skillInput;
    internal SkillConfig skillConfig;
    internal IAttacker caster;
	internal SkillColumn skillColumn;
	private bool destoryed;
	public SkillPhase skillPhase { get; set; }
	private bool BreakFlag { get; set; }
	private AoeWarning aoeWarning;
    private int actIndex = 0;

	/// <summary>
	/// Each act removes itself through its own OnFinish, so the skill finishes when the last
	/// top-level act ends.
	/// </summary>
	public void addActPerform(ActPerform ap)
	{
		actPerforms.Add(ap);
		ap.OnFinish += () => 
		{
			removeActPerform(ap);
		};
	}

	public void removeActPerform(ActPerform ap)
	{
		actPerforms.Remove(ap);
		if (actPerforms.Count == 0)
		{
			finish();
		}
	}
    private ISkillPrimitive skillSpawner;
    private IArbiterPrimitive arbiter;

    public void setPrimitive(ISkillPrimitive sp,IArbiterPrimitive arb)
    {
        skillSpawner = sp;
        arbiter = arb;
    }

    public ISkillPrimitive getSkillActor()
    {
        return skillSpawner;
    }

    public IArbiterPrimitive getArbiter()
    {
        return arbiter;
    }

	void Awake()
	{
		BreakFlag = false;
		Finish = false;
	}

    /// <summary>
    /// 尝试aoe警示
    /// </summary>
	public void tryAoeWarning()
	{
		if (AoeWarning.findWarning(skillConfig.actList) != null)
		{
			aoeWarning = new AoeWarning();
			aoeWarning.skillPerform = this;
			aoeWarning.tryWarning();
		}
	}

	public void closeAoeWarning()
	{
		if (aoeWarning != null)
		{
			aoeWarning.closeWarn();
			aoeWarning = null;
		}
	}

	/// <summary>
	/// Passive skills skip the chant phase and perform at once.
	/// </summary>
	public void initSkill(IAttacker caster, SkillConfig config, SkillColumn column, SkillInput skillInput, float plusChant = 0)
	{
		this.caster = caster;
		this.skillConfig = config;
		skillColumn = column;
		skillPhase = SkillPhase.Init;
		plusChantTime = plusChant;
		skillTimers = new BSTimerSortList();
		this.skillInput = skillInput;
		if (!config.passiveFlag)
		{
        chantPhase();
		}
		else
		{
			performPhase();
		}
	}

	public void chantPhase()
	{
        skillPhase = SkillPhase.Chant;

        tryAoeWarning();
		// Config chant time is in milliseconds and the extra chant is in seconds, e.g. 500 +
		// (int)(0.25 * 1000) = 750 ms before performPhase runs.
		int chantTime = skillConfig.chantTime + (int)(plusChantTime * 1000);

        startTimer(chantTime, _ =>
        {
            performPhase();
        });
		
		skillTimers.triggerTimers();

		//播放蓄力动作
		if (chantTime > 0)
		{
			caster.chant();
		}

		//战士秘宝aoe警示 给前端一个OnAoeSkillChant事件锁cd
		if (chantTime > 0 && aoeWarning != null && caster.camp == CampEnum.CampRed && skillColumn == SkillColumn.SkillUltimate)
		{
			GameEvent.pulishGameEvent(GameEnum.DispatchSkillChant, this);
		}
	}

	public void performPhase()
	{
        skillPhase = SkillPhase.Perform;
        if (skillConfig.actList != null)
        {
            performActList(skillConfig.actList);
        }
	}

	/// <summary>
	/// Does nothing after breakPerform. Acts with no father join this skill's own list and count
	/// toward its finish; nested acts are attached to their father instead.
	/// </summary>
	public void performActList(List<ActConfig> actList, ActPerform father = null, ITarget triggerTarget = null)
	{
		if (BreakFlag)
		{
			return;
		}
		foreach (var config in actList)
		{
			var ap = createActPerform(config, father, triggerTarget);
            if (father == null)
            {
                addActPerform(ap);
            }
            else
            {
                father.addActPerform(ap);
            }
		}
	}

	void Update()
	{
		// Timers stop while the scene is frozen, except for the player's own ultimate, which keeps
		// running.
		if (!SceneHelper.isFreeze() || isMyShowtime())
		{
			skillTimers.elapsing(Time.deltaTime * 1000);
			skillTimers.triggerTimers();
		}

		// Covers ends that no act callback reports: a chant broken off, or a perform phase left
		// with no acts (for example after breakPerform removed them all).
		if ((skillPhase == SkillPhase.Chant&&BreakFlag )||(skillPhase == SkillPhase.Perform && actPerforms.Count == 0))
		{
			finish();
		}

		foreach (var up in updateList)
		{
			up.update();
		}
	}

	public void addUpdate(Updateable up)
	{
		if (!updateList.Contains(up))
			updateList.Add(up);
	}

	public void removeUpdate(Updateable up)
	{
		// Removal is handed to BSAsync.nextFrameRun rather than applied directly to updateList,
		// which Update enumerates with foreach.
		BSAsync.nextFrameRun(() => {
			if (updateList.Contains(up))
				updateList.Remove(up);
		});
	}

	public void startTimer(float milliSeconds, BSTimerSortList.TimerCallback callback, object param = null)
	{
		skillTimers.addTimer(milliSeconds, callback, param);
	}

	private ActPerform createActPerform(ActConfig config, ActPerform father = null, ITarget triggerTarget = null)
	{
		return new ActPerform(this, father, config, triggerTarget);
	}

    /// <summary>
    /// 跳过 立即结束蓄力，或者手动调用技能时立即结束技能
    /// </summary>
	public void breakPerform()
	{
		closeAoeWarning();
		if (skillTimers != null)
		{
			skillTimers.clear();
		}
		BreakFlag = true;
		//如果前摇还未开始 删除
		List<ActPerform> removeList = new List<ActPerform>();
		foreach (var ap in actPerforms)
		{
			if (!ap.Started)
			{
				removeList.Add(ap);
			}
		}
		foreach (var removeAp in removeList)
		{
			actPerforms.Remove(removeAp);
		}
	}

    /// <summary>
    /// 技能释放结束
    /// </summary>
	public void finish()
	{
		// Repeat calls return here, so the warning close, the destroy and OnFinish happen once per
		// cast.
		if (Finish)
			return;
		Finish = true;
		closeAoeWarning();
		// Skips the destroy if Unity has already run OnDestroy on this object.
		if (!destoryed)
			Spawner.DestroyImmedialy(gameObject);
		if (OnFinish != null)
			OnFinish();
	}

	public bool isMyShowtime()
	{
		var caster = this.caster as ICharacter;
		if (caster == null)
			return false;
		// True only when the caster is an ICharacter that is the player and this cast is an
		// ultimate.
		return skillColumn == SkillColumn.SkillUltimate && caster.isPlayer();
	}

	public List<ITarget> getTargets()
	{
		// Returns either null or a one-element list holding the input target.
		if (skillInput.inputTarget == null)
			return null;
		List<ITarget> list = new List<ITarget>();
		list.Add(skillInput.inputTarget);
		return list;
	}

	public void addVariable(string key, object value)
	{
		skillVariable.Add(key, value);
	}

	public object getVariable(string key)
	{
		object outValue;
		if (!skillVariable.TryGetValue(key, out outValue))
			return null;
		return outValue;
	}

	public void removeVariable(string key)
	{
		skillVariable.Remove(key);
	}

	public void addHistoryTarget(LogicCharacter target)
	{
		historyTargets.Add(target);
	}

	public List<ITarget> getHistoryTarget()
	{
		return historyTargets;
	}

	void OnDestroy()
	{
		destoryed = true;
	}

	public void delete()
	{
		finish();
	}

    public int getNextActIndex()
    {
        // Post-increment hands out 0, 1, 2, … in call order.
        return actIndex++;
    }

    /// <summary>
    /// 需要同步,通过ID找
    /// </summary>
	public void registerNeedFeedAct(ISkillAct act)
	{
		// Registering also flushes any feeds that were waiting for this act; a duplicate actId
		// throws.
		needFeedActs.Add(act.actId, act);
		execFeed();
	}

    public ISkillAct getNeedFeedAct(string actId)
    {
        ISkillAct act=null;
        if (needFeedActs.TryGetValue(actId, out act))
        {
            return act;
        }
        return null;
    }

	public void traceInfo()
	{
		foreach (var apf in actPerforms)
		{
            traceAct(apf);
		}
	}

	/// <summary>
	/// Recurses through the act tree depth-first without acting on any node.
	/// </summary>
	public void traceAct(ActPerform actPerfrom)
	{
		foreach (var apf in actPerfrom.subActPerforms)
		{
			traceAct(apf);
		}
	}

	/// <summary>
	/// Only queues the feed; delivery happens in execFeed, which the caller or a later registration
	/// must trigger.
	/// </summary>
	public void pushFeed(PrimitiveType type,string actId,params object[] feedParam)
	{
        FeedAct feed = new FeedAct();
        feed.feedPrimitive = type;
        feed.actId = actId;
        feed.paramArray = feedParam;
        feedCache.AddLast(feed);
    }

	/// <summary>
	/// Delivers feeds strictly in arrival order. If the front feed's act is not registered yet, the
	/// whole queue waits, even if later feeds target registered acts.
	/// </summary>
	public void execFeed()
	{
        while (feedCache.Count > 0)
        {
            FeedAct feed = feedCache.First.Value;
            ISkillAct act = getNeedFeedAct(feed.actId);
            if (act == null)
            {
                return;
            }
            else
            {
                switch (feed.feedPrimitive)
                {
                    case PrimitiveType.FeedActTargets:
                        // Each primitive reads its payload from paramArray[0]; FeedFinish carries
                        // none.
                        act.onFeedTargets(feed.paramArray[0] as List<ITarget>);
                        break;
                    case PrimitiveType.FeedActPosition:
                        act.onFeedPosition((Vector3)feed.paramArray[0]);
                        break;
                    case PrimitiveType.FeedActTargetStep:
                        act.onFeedTargetStep(feed.paramArray[0] as ITarget);
                        break;
                    case PrimitiveType.FeedArbitration:
                        act.onFeedArbitration(feed.paramArray[0] as ArbitrationChain);
                        break;
                    case PrimitiveType.FeedFinish:
                        act.onFeedFinish();
                        break;
                }
                // Dequeued only after delivery, so a feed stays queued until its act exists.
                feedCache.RemoveFirst();
            }
        }
	}
}

/// <summary>
/// A queued message for one act, found by actId, with its payload interpreted according to
/// feedPrimitive.
/// </summary>
public class FeedAct
{
    public PrimitiveType feedPrimitive;
    public string actId;
    public object[] paramArray;
}
