using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A hero or monster in battle. Its AI (or the player) picks the target and the skill; the
/// character checks that the skill can be cast, starts the cooldowns and hands the cast to its
/// skill actor, which settles it; its passive skills it casts on itself as it enters the scene. It
/// walks with its NavCtrl, stands still while stunned, asleep, frozen, stoned or banished, and
/// stops its casts when it dies.
/// </summary>
public class LogicCharacter : LogicUnit, ICharacter, IBriefCharacter
{
	public event Action OnCreateOK;
	public event Action<bool> OnLeader;
	public event Action<SkillColumn> OnHeroCastSkill;
	public event Action<float> RageListener;
	public event Action<ITarget, SkillColumn> OnCastSkill;
	public event Action<bool> BattleListener;

	public bool localCollide { get; set; }
	public TeamMember teamHero { get; set; }
	public BattleHeroEnum BattleHeroType { get; set; }

	public ITeam MyTeam
	{
		get { return teamHero != null ? teamHero.team : null; }
	}

	private List<SkillPerform> casting = new List<SkillPerform>();
	private SkillColumn castingColumn;
	private NavCtrl nav;
	private SkillPosition skillPositions;
	private ICarry carry;
	private bool leader;
	private float speedRatio = 1;
	private LogicState logicState = new LogicState();

	protected override void Awake()
	{
		base.Awake();
		nav = gameObject.AddComponent<NavCtrl>();
		skillPositions = new SkillPosition(gameObject);
		DeadListener += onDead;
	}

	void Start()
	{
		// A synced copy casts its passives as its sender's messages tell it.
		if (!(skillActor is SyncSkillActor))
			executePassive();
		if (OnCreateOK != null)
			OnCreateOK();
	}

	protected override void Update()
	{
		base.Update();
		if (!Alive)
			logicState.mainState = LogicMainState.Dead;
		else if (casting.Count > 0)
			logicState.mainState = LogicMainState.CastSkill;
		else if (nav.isNavigation())
			logicState.mainState = LogicMainState.Moving;
		else
			logicState.mainState = BattleChain.hasTarget(this) ? LogicMainState.FightIdle : LogicMainState.Idle;
	}

	/// <summary>
	/// Who settles the casts: the unit itself (Normal), the unit itself telling the other players
	/// each step (ActorGen), or the messages from the player whose unit this one mirrors (ActorSync).
	/// </summary>
	public void createAs(ActorType actorType)
	{
		if (actorType == ActorType.ActorGen)
			skillActor = new GenSkillActor(this);
		else if (actorType == ActorType.ActorSync)
			skillActor = new SyncSkillActor(this);
	}

	private void onDead()
	{
		breakAllSkills();
		nav.stop();
	}

	public override void destroy()
	{
		UnitSpawner.Destroy((ICharacter)this);
	}

	public override void addRage(int rage)
	{
		base.addRage(rage);
		if (RageListener != null)
			RageListener(getRageNormalized());
	}

	private SkillSlot slot(SkillColumn column)
	{
		if (battleData == null || (int)column >= battleData.skillSlots.slotNum)
			return null;
		return battleData.skillSlots[(int)column];
	}

	public void castSkillOnTarget(SkillColumn skill, ITarget target)
	{
		SkillSlot skillSlot = slot(skill);
		if (skillSlot != null)
			castSkill(skillSlot.skillConfig, skill, target);
	}

	/// <summary>
	/// Casts only what isSkillCastable allows; the cast restarts the attack interval and the slot
	/// cooldown, turns the caster to its target and runs until its last act ends.
	/// </summary>
	public void castSkill(SkillConfig skill, SkillColumn skillColumn, ITarget target)
	{
		if (skill != null && isSkillCastable(skillColumn))
			startCast(skill, skillColumn, target);
	}

	/// <summary>The cast past its checks: a synced unit's cast starts here as its sender decided.</summary>
	public void startCast(SkillConfig skill, SkillColumn skillColumn, ITarget target)
	{
		if (target != null)
		{
			changeTarget(target);
			directLookat(target.getPosition());
		}
		battleData.recordCastSkill((int)skillColumn);
		nav.stop();
		castingColumn = skillColumn;
		SkillPerform perform = spawnCast(skill, skillColumn, target);
		if (!perform.Finish)
		{
			casting.Add(perform);
			perform.OnFinish += () => casting.Remove(perform);
		}
		triggerPassive(PassiveTriggerEvent.CastSkill);
		if (OnCastSkill != null)
			OnCastSkill(target, skillColumn);
		if (OnHeroCastSkill != null)
			OnHeroCastSkill(skillColumn);
	}

	/// <summary>The screens' cast: at a unit they show.</summary>
	void IBriefCharacter.castSkillOnTarget(SkillColumn skill, IBriefCharacter target)
	{
		castSkillOnTarget(skill, target as ITarget);
	}

	public void breakAllSkills()
	{
		foreach (SkillPerform perform in casting.ToArray())
			perform.breakPerform();
		casting.Clear();
	}

	public bool isCooldown(SkillColumn sc)
	{
		return slot(sc) != null && battleData.skillSlots.isCooldown((int)sc);
	}

	/// <summary>Seconds left.</summary>
	public float getCDTime(SkillColumn sc)
	{
		SkillSlot skillSlot = slot(sc);
		return skillSlot == null ? 0 : skillSlot.cdCountDown;
	}

	public float getCDNormalized(SkillColumn sc)
	{
		return battleData.skillSlots.cdNormalized(sc);
	}

	/// <summary>Milliseconds left.</summary>
	public int getSkillCD(SkillColumn sc)
	{
		SkillSlot skillSlot = slot(sc);
		return skillSlot == null ? 0 : (int)(skillSlot.cdCountDown * 1000);
	}

	public bool isSkillValid(SkillColumn sc)
	{
		SkillSlot skillSlot = slot(sc);
		return skillSlot != null && skillSlot.skillConfig != null && skillSlot.unlock;
	}

	/// <summary>
	/// Alive, free to act (not stunned, asleep, frozen, stoned or banished), the slot ready, the
	/// attack interval passed; a muted unit only has its basic attack.
	/// </summary>
	public bool isSkillCastable(SkillColumn sc)
	{
		if (!Alive || !isSkillValid(sc) || !effectState.isFreeToAct() || !nextAttackTimeOK)
			return false;
		if (isMute() && sc != SkillColumn.NormalAttack)
			return false;
		return battleData.skillSlots.isSkillReady((int)sc);
	}

	public bool isSkillNeedHostileTarget(SkillColumn sc)
	{
		return isSkillValid(sc) && slot(sc).skillConfig.targetNeed == TargetCampEnum.Hostile;
	}

	public bool inAttackDistance(SkillColumn skill, ITarget target)
	{
		return beyondAttackDistance(skill, target) <= 0;
	}

	/// <summary>
	/// How far the target stands beyond the skill's reach, body to body (half of each unit's
	/// body width off the distance between them); 0 or less is in reach.
	/// </summary>
	public float beyondAttackDistance(SkillColumn skill, ITarget target)
	{
		SkillSlot skillSlot = slot(skill);
		float reach = skillSlot == null || skillSlot.skillConfig == null ? 0 : skillSlot.attackDistance;
		Vector3 between = target.getPosition() - getPosition();
		between.y = 0;
		return between.magnitude - (getBodyWidth() + target.getBodyWidth()) / 2 - reach;
	}

	public void move(Vector3 direction, float speed = 1f)
	{
		if (!effectState.isFreeToAct())
			return;
		direction.y = 0;
		transform.position += direction.normalized * speed * nav.speed * speedRatio * Time.deltaTime;
		directFacing(direction);
	}

	public void stopMove()
	{
		nav.stop();
	}

	/// <summary>Walks to position at its speed unless held; reports through the NavCtrl.</summary>
	public void navigationTo(Vector3 position)
	{
		if (!effectState.isFreeToAct())
			return;
		nav.speed = 3f * speedRatio;
		nav.navigationTo(position, true);
	}

	public NavCtrl getNavCtrl()
	{
		return nav;
	}

	public void chargeDirection(Vector3 vector, float speed)
	{
		chargeToPoint(getPosition() + vector, speed);
	}

	public void chargeToPoint(Vector3 point, float speed)
	{
		nav.speed = speed;
		nav.navigationTo(point, true);
	}

	public void blink(Vector3 position, Vector3 lookat)
	{
		transform.position = position;
		directLookat(lookat);
	}

	public void beatBack(Vector3 direction)
	{
		transform.position += direction;
	}

	/// <summary>Thrown up for time seconds: it can't act until it lands.</summary>
	public void beatBounce(float time, bool hitGround)
	{
		stun(time);
	}

	public void stun(float time)
	{
		hold(effectState.stun, time);
	}

	public void sleep(float time)
	{
		hold(effectState.sleep, time);
	}

	public void frozen(float time)
	{
		hold(effectState.frozen, time);
	}

	public void banish(float time)
	{
		hold(effectState.banish, time);
	}

	public void stoned(float time)
	{
		hold(effectState.stoned, time);
	}

	public void poisoned(float time)
	{
		effectState.poison.start(time);
	}

	public void angry(float time, float scale = 1.2f)
	{
		effectState.angry.start(time);
	}

	/// <summary>A state that stops the unit: its casts break and it stands.</summary>
	private void hold(TimeFlag flag, float time)
	{
		flag.start(time);
		breakAllSkills();
		nav.stop();
	}

	/// <summary>Casts its passive skills on itself.</summary>
	public void executePassive()
	{
		for (int i = 0; i < battleData.skillSlots.slotNum; i++)
		{
			SkillSlot skillSlot = battleData.skillSlots[i];
			if (skillSlot != null && skillSlot.skillConfig != null && skillSlot.skillConfig.passiveFlag)
				spawnCast(skillSlot.skillConfig, (SkillColumn)i, this);
		}
	}

	public SkillPosition getSkillPositions()
	{
		return skillPositions;
	}

	public bool isPlayer()
	{
		return BattleHeroType == BattleHeroEnum.PlayerHero;
	}

	public bool isBigBoss()
	{
		return BattleHeroType == BattleHeroEnum.BigBoss;
	}

	public void setLeader(bool flag)
	{
		leader = flag;
		if (flag && isPlayer())
			LeaderMark.create(this);
		if (OnLeader != null)
			OnLeader(flag);
	}

	public bool isTeamLeader()
	{
		return leader;
	}

	public LogicState getLogicState()
	{
		return logicState;
	}

	public SkillColumn getSkillCasting()
	{
		return castingColumn;
	}

	public void setBattleFlag(bool flag)
	{
		if (BattleListener != null)
			BattleListener(flag);
	}

	public void setSpeedRatio(float ratio)
	{
		speedRatio = ratio;
	}

	public ICharAI getCharAI()
	{
		return ai as ICharAI;
	}

	public Vector3 getVelocity()
	{
		return nav.isNavigation() ? transform.forward * nav.speed : Vector3.zero;
	}

	public bool isCarried()
	{
		return carry != null;
	}

	public ICarry getMyCarry()
	{
		return carry;
	}

	public void getOnCarry(ICarry carry)
	{
		if (carry == null)
			return;
		this.carry = carry;
		carry.takeSeat();
		carry.getCarriedTarget().Add(this);
		carry.OnCrash += getOffCarry;
	}

	public void getOffCarry()
	{
		if (carry != null)
			carry.OnCrash -= getOffCarry;
		carry = null;
	}

	// The view: poses, sounds, bars, chat bubbles, outlines and shows are drawn by the client's
	// renderer, which the host has not.
	public void cheer() { }
	public void showUp() { }
	public bool isShowUping() { return false; }
	public void showSound() { }
	public void facingUser() { directFacing(Vector3.back); }
	public void ultimatePose() { }
	public void showHealthBar(bool show) { }
	public void removeHealthBar() { }
	public void popChat(string txt) { }
	public void outline(Color color) { }
	public void cartoon() { }
	public void cleanCartoon() { }
	public void bossShowup(string clip, int miliSec) { }
	public void stopBossShow() { }
	public void removeDamageText() { }
}
