using UnityEngine;

/// <summary>
/// What every battle unit does alike: it lives from Awake until it dies, drives its battle data
/// (attack and skill cooldowns) and its timed states each frame, attacks the target it is given
/// and keeps its rage. The view (hit reactions, floating numbers, animations) is not drawn here.
/// </summary>
public abstract class LogicUnit : BaseObject, IAttacker
{
	private protected EffectState effectState = new EffectState();
	private protected ISkillPrimitive skillActor;
	private int castCount;

	protected virtual void Awake()
	{
		Alive = true;
		skillActor = new LocalSkillActor(this);
	}

	/// <summary>
	/// Casts the unit's skill of that column at the target when the unit lives, the skill is
	/// ready and the attack interval has passed; false when it can't.
	/// </summary>
	protected bool castColumn(SkillColumn column, ITarget target)
	{
		SkillSlot slot = battleData.skillSlots[(int)column];
		if (!Alive || slot == null || slot.skillConfig == null || !nextAttackTimeOK || !battleData.skillSlots.isSkillReady((int)column))
			return false;
		battleData.recordCastSkill((int)column);
		spawnCast(slot.skillConfig, column, target);
		return true;
	}

	/// <summary>
	/// Battle data for a thing one hit breaks (a box, a cage): no job, 1 health, named uid.
	/// </summary>
	protected void setBreakable(string uid)
	{
		LevelMob mob = new LevelMob();
		mob.level = 1;
		HeroBattleData data = new HeroBattleData(LevelHeroData.createLevelHeroData(mob, uid));
		data[(int)AttributeEnum.ATTRIB_HPMAX] = 1;
		setBattleData(data);
	}

	/// <summary>Starts a cast of the skill at the target through the unit's skill actor.</summary>
	protected SkillPerform spawnCast(SkillConfig skill, SkillColumn column, ITarget target)
	{
		SkillInput input = new SkillInput();
		input.inputTarget = target;
		return skillActor.SpawnSkillPerform(skill, column, input, castCount++);
	}

	protected virtual void Update()
	{
		if (battleData != null && Alive)
			battleData.drive();
		effectState.elapse();
	}

	public Transform getDefaultHitTransform()
	{
		return transform;
	}

	public void hitRecover(HitRecoverType type)
	{
	}

	public void floatingText(Color color, string text)
	{
	}

	public void floatingBigText(Color color, string text)
	{
	}

	public abstract void destroy();

	public virtual float getBodyWidth()
	{
		return Values.length(BattleConfig.CharBodyWidth);
	}

	public override float getAlertRadius()
	{
		return Values.length(BattleConfig.AlertDistance);
	}

	public void attackTarget(ITarget target)
	{
		changeTarget(target);
	}

	public ITarget getTarget()
	{
		return battleData.target;
	}

	public void faceTarget()
	{
		if (getTarget() != null)
			directLookat(getTarget().getPosition());
	}

	public void directLookat(Vector3 lookat)
	{
		directFacing(lookat - transform.position);
	}

	public void directFacing(Vector3 direction)
	{
		direction.y = 0;
		if (direction != Vector3.zero)
			transform.rotation = Quaternion.LookRotation(direction);
	}

	public void attackAnimation(SkillColumn skillColumn, float maxAnimationLength)
	{
	}

	public Transform getDefaultMissilePosition()
	{
		return transform;
	}

	public HeroData getHeroData()
	{
		return battleData.heroData;
	}

	public int getRage()
	{
		return battleData.nowRage;
	}

	public float getRageNormalized()
	{
		return (float)battleData.nowRage / battleData.maxRage;
	}

	public virtual void addRage(int rage)
	{
		battleData.changeRage(rage);
	}
}
