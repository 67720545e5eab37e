/*
 * Holds the buffs on one unit and decides how a new buff coexists with those already there.
 * addBuff replaces a buff from the same caster, skill and attribute, and otherwise applies the
 * group pattern to buffs sharing group and attribute. Removals, and adds with a positive value,
 * post the newest buff icons for the target's UID on the event bus, and max-HP buffs notify
 * MaxHPListener so stored HP follows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

#region Buff池的类

public class BuffPool
{
    private List<IBuff> pool = new List<IBuff>();
    public delegate void PlayerMaxHP(int attrib, int value);
    public event PlayerMaxHP MaxHPListener;

    public void addBuff(IBuff newBuff)
    {
        IBuff existBuff = null;

        // The buff's own end removes it from the pool.
        newBuff.OnFinish += delegate()
            {
                removeBuff(newBuff);
            };
        
        foreach(IBuff buff in pool)
        {
			if (buff.caster == newBuff.caster && buff.skillId == newBuff.skillId && buff.buffAttribute == newBuff.buffAttribute)
			{
				existBuff = buff;
			}
			else if (buff.buffGroup == newBuff.buffGroup && buff.buffAttribute == newBuff.buffAttribute)
            {
                // BEN_MAX: an existing 10 and a new 15 means the old one is replaced, while a new
                // 10 is dropped because a tie keeps the old. BEN_NEW drops the new buff outright;
                // BEN_APPEND swaps it in.
                switch (newBuff.buffGroupPattern)
                {
				case BUFFGROUPPATTERN.BUFFGROUHPATTERN_BEN_MAX:
                        if (newBuff.getValue(newBuff.buffAttribute) > buff.getValue(buff.buffAttribute))
                            existBuff = buff;
                        else
                            return;
                        break;
				case BUFFGROUPPATTERN.BUFFGROUHPATTERN_BEN_NEW:
                        return;
				case BUFFGROUPPATTERN.BUFFGROUHPATTERN_BEN_APPEND:
						existBuff = buff;
                        break;
                }
            }
        }

        // Only the last matching buff found in the scan is removed.
        if (existBuff != null)
            forceRemoveBuff(existBuff);
        
        pool.Add(newBuff);
        
        if (newBuff.getValue(newBuff.buffAttribute) > 0)
        {
            string uid = newBuff.target.getBattleData().heroData.getUID();
            PlayerGame.getCurrentGame().getEventBus().publish(EventBusEventNmae.UpdateBuff,
                playerBodyBuff(pool), uid);
        }
        if (newBuff.buffAttribute == (int)AttributeEnum.ATTRIB_HPMAX)
        {
            if(MaxHPListener != null)
                MaxHPListener((int)AttributeEnum.ATTRIB_HP, (int)newBuff.getValue((int)AttributeEnum.ATTRIB_HPMAX));
        }
    }

    /// <summary>
    /// Walks from the end, newest first, skipping buffs without a sprite and stopping at four
    /// icons.
    /// </summary>
    public static List<string> playerBodyBuff(List<IBuff> pool)
    {
        int bufficocount = 4;

        List<string> buffico = new List<string>();
        for (int i = pool.Count - 1; i >= 0; i--)
        {
            IBuff buff = pool[i];
            string buffsprite = UIFunc.getBuffSprite(buff.buffAttribute, buff.value);
            if (!string.IsNullOrEmpty(buffsprite))
            {
                buffico.Add(buffsprite);
            }
            if (buffico.Count >= bufficocount)
                break;
        }
        return buffico;
    }

    public void forceRemoveBuff(IBuff buff)
    {
        // If finish raises OnFinish, the handler added in addBuff removes the buff first, and the
        // following call returns at the Contains check.
        buff.finish();
        removeBuff(buff);
    }

    public void removeBuff(IBuff buff)
    {
        if (buff == null)
            return;
        if (!pool.Contains(buff))
            return;

        pool.Remove(buff);

        string uid = buff.target.getBattleData().heroData.getUID();
        PlayerGame.getCurrentGame().getEventBus().publish(EventBusEventNmae.UpdateBuff,
            playerBodyBuff(pool), uid);

		if(buff.buffAttribute == (int)AttributeEnum.ATTRIB_HPMAX)
		{
			if(MaxHPListener != null)
				MaxHPListener((int)AttributeEnum.ATTRIB_HP, -(int)buff.getValue((int)AttributeEnum.ATTRIB_HPMAX));
		}
    }
    
    public List<IBuff> IOvertimeList()
    {
        return pool;
    }
    
    public void update()
    {
    }
}


#endregion
