/*
 * Tracks per-slot skill cooldowns for a battle unit. BattleSkills owns a fixed array of SkillSlot
 * entries filled by setSkillToSlot. Casting through recordCastSkill restarts a slot's countdown,
 * and update, called with elapsed seconds, counts it down only while BattleChain.isBattle()
 * returns true. CDListener reports a slot entering cooldown with true and leaving it with false,
 * so listeners can follow state without polling. Queries treat indices at or past slotNum, and
 * empty slots, as not ready.
 */
using System;

public class SkillSlot
{
    public bool unlock;
    public float cooldownTime;
    /// <summary>
    /// Seconds left before the skill can be used again; SkillSlot.update clamps it at zero.
    /// </summary>
    public float cdCountDown;
    public SkillConfig skillConfig;
    public int skillLevel;

    public float attackDistance
    {
        get
        {
            return skillConfig.distance;
        }
    }

    public void update(float timeDelta)
    {
        cdCountDown -= timeDelta;
        if (cdCountDown < 0) cdCountDown = 0;
    }
}

public class BattleSkills
{
    public int slotNum { get; set; }
    private SkillSlot[] slots;
    public event Action<int, bool> CDListener;

    public BattleSkills(int num)
    {
        slotNum = num;
        slots = new SkillSlot[num];
    }

    public SkillSlot this[int index]
    {
        get
        {
            if (index >= slotNum)
            {
                return null;
            }
            return slots[index];
        }
    }

    public void setSkillToSlot(int slotIndex, SkillConfig config, int skillLevel)
    {
        if (slotIndex >= slotNum)
        {
            return;
        }
        if (config == null)
        {
            return;
        }
        // unlock keeps its default false here, so isSkillReady reports false for this slot until
        // unlock is set.
        SkillSlot slot = new SkillSlot();
        slot.skillConfig = config;
        // The config stores milliseconds; for example, 2500 becomes a 2.5-second cooldown.
        slot.cooldownTime = config.cdMillisecond / 1000f;
        if (slotIndex != (int)SkillColumn.col_1 && slotIndex != (int)SkillColumn.col_0)
        {
            //方便战斗的时候不用每帧判断技能是否可以释放，普通攻击一开始就是可以释放的
            slot.cdCountDown = slot.cooldownTime;
        }
        slot.skillLevel = skillLevel;
        slots[slotIndex] = slot;
    }

    public bool isSkillReady(int slotIndex)
    {
        if (slotIndex >= slotNum)
        {
            return false;
        }
        SkillSlot slot = slots[slotIndex];
        if (slot == null)
        {
            return false;
        }
        return isCooldown(slot) && slot.unlock;
    }

    public bool isCooldown(int slotIndex)
    {
        if (slotIndex >= slotNum)
        {
            return false;
        }
        SkillSlot slot = slots[slotIndex];
        if (slot == null)
        {
            return false;
        }
        return isCooldown(slot);
    }

    public float cdNormalized(SkillColumn skillColumn)
    {
        int slotIndex = (int)skillColumn;
        if (slotIndex >= slotNum)
        {
            return 0f;
        }
        SkillSlot slot = slots[slotIndex];
        if (slot == null)
        {
            return 0f;
        }
        //技能未冷却时，进度条的状态根据冷却的状态计算进度比例，无CD或者CD到0的直接返回进度0
        if (isCooldown(slot))
        {
            return 0f;
        }
        else
        {
            // This is the remaining fraction of the cooldown; 1.5 s left of a 3 s cooldown gives
            // 0.5.
            return slot.cdCountDown / slot.cooldownTime;
        }
    }

    /// <summary>
    /// Returns true once the countdown is at or below zero, meaning the slot is ready.
    /// </summary>
    private bool isCooldown(SkillSlot skill)
    {
        if (skill.cdCountDown <= 0f)
        {
            return true;
        }
        return false;
    }

    public void recordCastSkill(int slotIndex)
    {
        if (slotIndex >= slotNum)
        {
            return;
        }
        SkillSlot slot = slots[slotIndex];
        if (slot == null)
        {
            return;
        }
        slot.cdCountDown = slot.cooldownTime;
        // Zero-cooldown skills stay ready and send no start notification.
        if (slot.cdCountDown > 0f)
        {
            if (CDListener != null)
            {
                CDListener(slotIndex, true);
            }
        }
    }

    public void update(float timeDelta)
    {
        if (BattleChain.isBattle()) skillCoolDown(timeDelta);
    }

    private void skillCoolDown(float timeDelta)
    {
        for (int i = 0; i < slots.Length; i++)
        {
            SkillSlot skill = slots[i];
            if (skill != null)
            {
                // Remembering whether the slot was counting before the tick makes the false
                // notification fire once, on the tick where the countdown reaches zero, rather
                // than every frame afterwards.
                bool hasCD = false;
                if (skill.cdCountDown > 0)
                {
                    hasCD = true;
                }
                skill.update(timeDelta);
                if (skill.cdCountDown <= 0)
                {
                    if (hasCD && CDListener != null)
                    {
                        CDListener(i, false);
                    }
                }
            }
        }
    }
}
