/*
 * Holds a unit's combat numbers: a base attribute array indexed by AttributeEnum, a buff pool,
 * passive triggers and skill slots. Reads go through getAttribute, which layers timed buffs and
 * camp auras on the stored base, while writes through the indexer, nowHealth and nowRage store raw
 * values. drive must run each frame to count the attack cooldown down and tick buffs and skills;
 * attackOnce or recordCastSkill restart that cooldown. host must be set before any attribute read,
 * because the aura lookup uses its camp.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleData
{
	public string ID{get;set;}
	public string Tag{get;set;}
	public ITarget host{get;set;}
	public ITarget target{get;set;}

	protected int heroLevel;
	protected float[] attribute;
	protected float attackSpeed;
	protected float globalCD;
	
	public BattleSkills skillSlots;
	protected BuffPool buffPool = new BuffPool();
	protected PassiveTriggerPool triggerPool = new PassiveTriggerPool();

	public BattleData()
    {
        // The buff pool reports max-HP buff changes here so stored HP moves with them.
        buffPool.MaxHPListener += maxHPattribute;
    }

	public float attackInterval{get{return attackSpeed;}}

	public bool nextAttackTimeOK
    {
        get { return globalCD <= 0; }
    }

    public void drive()
    {
		// The cooldown stops at 0 instead of going negative, so nextAttackTimeOK turns true once
		// attackInterval seconds have passed since attackOnce.
		globalCD -= Time.deltaTime;
		if (globalCD < 0)
		{
			globalCD = 0;
		}

        buffPool.update();        
        skillSlots.update(Time.deltaTime);
    }

	public void attackOnce()
	{
		globalCD = attackInterval;
	}

    public int getLevel()
    {
        return heroLevel;
    }
	
	public float getAttribute(int attrib)
	{
		float value = attribute[attrib];

		List<IBuff> bufflist = buffPool.IOvertimeList();
		List<IBuff> toRemoveBuffs = new List<IBuff>();
		foreach(IBuff buff in bufflist)
		{
			if (buff.buffAttribute != attrib)
				continue;
			
			// NUM and PERCENT both add getValue as is; PERENNUM scales the running total, so order
			// matters: base 100 with +20 and then 0.1 PERENNUM gives 120 + 12 = 132, the other
			// order gives 110 + 20 = 130.
			switch(buff.addWay)
			{
			case BUFFADDWAY.ADDSWAY_NUM:
			case BUFFADDWAY.ADDSWAY_PERCENT://增加固定值 增加百分比
				value += buff.getValue(attrib);
				break;
			case BUFFADDWAY.ADDSWAY_PERENNUM://最大值的百分比
				value += value*buff.getValue(attrib);
				break;
			}

			// Once-buffs are removed after the loop, because removing inside would change the list
			// being iterated.
			if (buff.isOnceBuff(attrib))
				toRemoveBuffs.Add(buff);
		}
		
		foreach (IBuff buff in toRemoveBuffs)
			buffPool.forceRemoveBuff(buff);

		// Auras are shared per camp and are not consumed here, unlike the once-buffs above.
		bufflist = AuraPool.getAuraList(host.camp);

		if (bufflist != null)
		{
			foreach(IBuff buff in bufflist)
			{
				if (buff.buffAttribute != attrib)
					continue;
				
				switch(buff.addWay)
				{
				case BUFFADDWAY.ADDSWAY_NUM:
				case BUFFADDWAY.ADDSWAY_PERCENT://增加固定值 增加百分比
					value += buff.getValue(attrib);
					break;
				case BUFFADDWAY.ADDSWAY_PERENNUM://最大值的百分比
					value += value*buff.getValue(attrib);
					break;
				}
			}
		}
		
		// Values that may not go negative read as 0; the stored base is kept.
		if (value < 0 && !couldAttributeNegative((AttributeEnum) attrib))
        {
            value = 0;
        }

		return value;
	}

    public static bool couldAttributeNegative(AttributeEnum attrib)
    {
        switch (attrib)
        {
            case AttributeEnum.ATTRIB_CURED:
                return true;
        }
        return false;
    }
	
    public void addAttribute(int attrib, int value)
    {
        attribute[attrib] += value;
    }

    /// <summary>
    /// BuffPool calls this with ATTRIB_HP, so a max-HP buff of 50 also adds 50 to stored HP and its
    /// removal takes 50 back, never below 1; the zero heal on the host then announces the new
    /// health.
    /// </summary>
    public void maxHPattribute(int attrib, int value)
    {
        attribute[attrib] += value;
        if (attribute[attrib] <= 0)
            attribute[attrib] = 1;
		host.onHealed(0);
    }
	
	/// <summary>
	/// Get returns the buffed value while set writes the base, so this[a] = this[a] bakes the
	/// current buffs into the base.
	/// </summary>
	public float this[int attrib]
	{
		get{return getAttribute(attrib);}
		set{attribute[attrib] = value;}
	}
	
    /// <summary>
    /// Goes through getAttribute, so merely asking also consumes matching once-buffs.
    /// </summary>
    public bool hasAttribute(int attrib)
    {
        return getAttribute(attrib) > 0;
    }

	public int getSkillLevel(SkillColumn column)
	{
		SkillSlot skillSlot = skillSlots[(int) column];
		if (skillSlot == null)
			return 0;
		return skillSlot.skillLevel;
	}

	public void addTrigger(PassiveTrigger trigger)
	{
		triggerPool.addTrigger(trigger);
	}

	public PassiveTriggerPool getTriggerPool()
	{
		return triggerPool;
	}

	public BuffPool getBuffPool()
	{
		return buffPool;
	}

	public void triggerPassive(PassiveTriggerEvent psvEvent)
	{
		if (triggerPool != null)
		{
			triggerPool.trigger(psvEvent);
		}
	}

	public BattleSkills getBattleSkills()
	{
		return skillSlots;
	}

	public void recordCastSkill(int slotIndex)
	{
		attackOnce();
		skillSlots.recordCastSkill(slotIndex);
	}

	//锁定性属性接口
	
	//下面的转变的应该是个动态的属性 不应该拿出来直接计算
	public int maxHealth
	{
		get
		{
			return (int)this[(int)AttributeEnum.ATTRIB_HPMAX];
		}
	}
	public int nowHealth
	{
		get
		{
			return (int)this[(int)AttributeEnum.ATTRIB_HP];
		}
		set
		{
			this[(int)AttributeEnum.ATTRIB_HP] = value;
		}
	}
	/// <summary>
	/// Changes the stored value, not the buffed one, clamped to [0, maxHealth]; maxHealth includes
	/// buffs, so it can drop when a buff ends.
	/// </summary>
	public void changeHealth(int health)
	{
		// Example: stored 80, maxHealth 100, heal 30 gives 110, written as 100; damage 90 gives
		// -10, written as 0.
		int hp = (int)attribute[(int)AttributeEnum.ATTRIB_HP] + health;
		
		if (hp <= 0)
			hp = 0; //dead
	
		if (hp > maxHealth)
			hp = maxHealth;
		nowHealth = hp;
	}

	public int maxRage
	{
		get
		{
			return 500;
		}
	}
	public int nowRage
	{
		get
		{
			return (int)this[(int)AttributeEnum.ATTRIB_RAGE];
		}
		set
		{
			this[(int)AttributeEnum.ATTRIB_RAGE] = value;
		}
	}
	public void changeRage(int rage)
	{
		int now = (int)attribute[(int)AttributeEnum.ATTRIB_RAGE] + rage;
		
		// Rage stays in 0 to 500: stored 480 plus 50 is written as 500.
		if (now > maxRage)
			now = maxRage;
		else if (now < 0)
			now = 0;
		nowRage = now;
	}
}
