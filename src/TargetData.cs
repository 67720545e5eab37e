/*
 * BaseObject is the common MonoBehaviour base for battle units: it wraps a HeroBattleData for
 * health, skills and passives, and raises events for death, HP, damage, skill cooldown and camp
 * change. setBattleData has to run first, because the health members read through battleData. Camp
 * and mute disturbances are collected in DisturbList instances; while camp is disturbed,
 * battleCamp reports the opposite side. Units put on a lift move with it while alive.
 */
using System;
using UnityEngine;

public abstract class BaseObject : MonoBehaviour
{	
    // 基础数据
    public string ID
	{
		get
		{
			if (battleData == null)
				return null;
			return battleData.ID;
		}
	}
	
	public string tag{get;set;}
	public bool Alive { get; set; }
	public CampEnum camp { get; set; }
	/// <summary>
	/// Only blue and red flip; neutral and other camps pass through unchanged.
	/// </summary>
	public CampEnum battleCamp
	{
		get
		{
			switch (camp)
			{
			case CampEnum.CampBlue:
				return isCampDisturbed() ? CampEnum.CampRed : CampEnum.CampBlue;
			case CampEnum.CampRed:
				return isCampDisturbed() ? CampEnum.CampBlue : CampEnum.CampRed;
			}
			return camp;
		}
	}
	
    public bool nextAttackTimeOK
    {
        get { return battleData.nextAttackTimeOK; }
    }

    protected int maxHealth
    {
        get { return battleData.maxHealth; }
    }

    protected int nowHealth
    {
        get { return battleData.nowHealth; }
        set { battleData.nowHealth = value; }
    }

	DisturbList campDisturbList = new DisturbList();
	protected DisturbList muteDisturbList = new DisturbList();

    public BaseObject()
    {
        // Relays disturbance changes as BattleCampChangeListener, so listeners learn that
        // battleCamp may have flipped.
        campDisturbList.DisturbChangeListener += delegate()
        {
            if (BattleCampChangeListener != null)
                BattleCampChangeListener();
        };
    }

	// 监听者
    public event Action DeadListener;
    public event Action<float> HPListener;
    public event Action<IAttacker, SkillColumn, int> DamageListener;
    public event Action<int, bool> SkillCDListener;
    public event Action BattleCampChangeListener;

    // 核心数据
    public Transform getTransform()
    {
        // Unity's overloaded == treats a destroyed object as null, so this stays usable after
        // destruction.
        if (gameObject==null)
            return null;
        return transform;
    }

    public Vector3 getPosition()
    {
        if (gameObject==null)
            return Vector3.zero;
        return transform.position;
    }

    public string getName()
    {
        return transform.name;
    }

	float keepHpValue;			// 不死,保留的生命值的百分比
	
    public float getHealthNormalized()
    {
        // Example: 30 of 120 gives 0.25.
        return (float) nowHealth/(float) maxHealth;
    }

	public void setHealthNormalized(float normalize)
	{	
		// Truncates: 0.333 of 120 gives 39.
		nowHealth = (int)(maxHealth * normalize);
	}
	
	public int getHealth()
	{
		return nowHealth;
	}
	
	public int getMaxHealth()
	{
		return maxHealth;
	}
	
    public float getScale()
    {
		return transform.localScale.x;
    }

	ILift lift;
	
	public UnityEngine.Vector3 getFacing()
    {
        return transform.forward;
    }

    public UnityEngine.Vector3 getUpDirection()
    {
        return transform.up;
    }

    public void setBattleData(HeroBattleData battleData)
    {
        tag = battleData.Tag;
		this.battleData = battleData;
        // host must be set before health is touched, because maxHealth goes through getAttribute,
        // which looks up auras by host.camp; health then starts full.
        battleData.host = this as ITarget;
            nowHealth = maxHealth;
        if (battleData.skillSlots != null)
        {
            battleData.skillSlots.CDListener += delegate(int slot, bool cdflag)
            {
                if (SkillCDListener != null)
                    SkillCDListener(slot, cdflag);
            };
        }
    }

    public void setNowHealth(int health)
    {
        nowHealth = health;
        
        // Only the lower bound is enforced here, and the value is stored as the unbuffed HP base.
        if (nowHealth <= 0)
        {
            nowHealth = 0;
        }
        
        if (HPListener != null)
            HPListener(getHealthNormalized());
    }
	
	public HeroBattleData getBattleData()
	{
		return battleData;
	}
	
	public void keepHP(float hpNormal)
	{
		keepHpValue = hpNormal;
	}

    /// <summary>
    /// In this class changeHealth does not alter health; it only raises HPListener with the current
    /// ratio.
    /// </summary>
    public void onDamage(IAttacker attacker, SkillColumn sc, int damage)
    {
        changeHealth(-damage);
        if (DamageListener != null)
            DamageListener(attacker, sc, damage);
    }
	
    public void onHealed(int health)
    {
        changeHealth(health);
    }

    public void dead()
    {
        // Alive goes false before listeners run, so the handler added in BattleChain.addTarget
        // sees a dead target as it removes it.
        Alive = false;
        if (DeadListener != null)
            DeadListener();
    }

    protected virtual void changeHealth(int health)
    {
        if (HPListener != null)
            HPListener(getHealthNormalized());
    }
	
	public void triggerPassive(PassiveTriggerEvent triggerEvent)
	{
		if (battleData != null)
		{
			battleData.triggerPassive(triggerEvent);
		}
	}
	
    protected int damageCount;
    public void onBringDamage(int damage)
    {
        damageCount += damage;
    }
    public int getDamageCount()
    {
        return damageCount;
    }
	
	public void changeTarget(ITarget target)
	{
		// A carried passenger is not targeted itself; its carrier becomes the target.
		if (target is IPassenger && (target as IPassenger).isCarried()) 
			battleData.target = (target as IPassenger).getMyCarry() as ITarget;
		else
			battleData.target = target;
	}

	public void traceState()
	{

	}

	protected bool forceTrivial;

	public bool isTrivialTarget()
	{
		return forceTrivial;
	}

	public void sendMessage(string msg)
	{
		gameObject.SendMessage(msg, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Reached by name through Unity's SendMessage: the sender passes a Who and gets this component
	/// back in refer.
	/// </summary>
	void Who(Who who)
	{
		who.refer = this;
	}

	public virtual void focused(bool flag)
	{

	}

	public virtual void chant()
	{

	}

	public void campDisturb(IDisturb disturb)
	{
		campDisturbList.addDisturb(disturb);
	}
	
	bool isCampDisturbed()
	{
		return campDisturbList.isDisturbed();
	}
	
	public void muteDisturb(IDisturb disturb)
	{
		muteDisturbList.addDisturb(disturb);
	}
	
	public bool isMute()
	{
		return muteDisturbList.isDisturbed();
	}

	protected IAI ai;

	public void setAI(IAI ai)
	{
		this.ai = ai;
	}
	
	public IAI getAI()
	{
		return ai;
	}

	public void setTrivialTarget()
	{
		forceTrivial = true;
	}

	public void putOnLift(ILift lift)
	{
		// Detaches from the previous lift first, so only one lift moves this unit.
		if (this.lift != null)
			this.lift.OnLiftMove -= onLiftMove;
		this.lift = lift;
		lift.OnLiftMove += onLiftMove;
	}

	private void onLiftMove(Vector3 transfer)
	{
		// The transfer is applied in local space, so it turns with the unit's facing.
		if(Alive)
			transform.Translate(transfer, Space.Self);
	}


    public abstract float getAlertRadius();

    public Vector3 desiredVelocity()
    {
        return Vector3.zero;
    }

    protected HeroBattleData battleData;
}

public class Who
{
	public object refer;
}
