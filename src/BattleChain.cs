/*
 * Keeps one static set of targets taking part in the current fight and derives a global battle
 * state from it: the state is on only while the set holds at least one blue-camp and one red-camp
 * target. Adding a target hooks its death to removal, marks characters as in battle and publishes
 * events for towers, barriers, bosses and world-boss parts. Removing one recomputes the state and,
 * once a side is gone, drops every remaining target and clears their flags.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class BattleChain
{
    private static HashSet<ITarget> targetChain = new HashSet<ITarget>();
    private static bool _battleState = false;

    public static bool battleMode { get; set; }

	private static bool battleState
	{
		get
		{
			return _battleState;	
		}
		set
		{
			// Publishing only on a real change means repeated adds that leave the state as it was
			// raise no duplicate EVENT_BATTLE_STATE.
			if (value == _battleState)
				return;
			_battleState = value;
			GameEvent.pulishGameEvent(DefineGameEvent.EVENT_BATTLE_STATE, new object[] { _battleState });
		}
	}

    public static void addTarget(ITarget target)
    {
        if (!target.Alive)
            return;
        if (targetChain.Contains(target))
            return;
        
        targetChain.Add(target);

		//这种写法目前来看要优于增加事件型处理
		battleState = checkBattle();

        // Each successful add subscribes a handler, so a target that dies leaves the chain through
        // removeTarget without the caller doing it.
        target.DeadListener += delegate()
        {
            removeTarget(target);
        };

        // && binds tighter than ||, so this reads: a tower, or a barrier, or a big-boss character,
        // or a character with a non-empty tag.
        if ((target as ITower) != null || (target as IBarrier) != null || (target as ICharacter) != null && (target as ICharacter).isBigBoss() || (target as ICharacter) != null && !string.IsNullOrEmpty((target as ICharacter).tag)) // 如果是塔,或者是大魔王
        {
            GameEvent.pulishGameEvent(DefineGameEvent.EVENT_MONSTER_BATTLE, new object[] { target });
        }

		if (target is IWorldBoss || target is IWorldBossArm) // 世界BOSS
		{
			WorldBossPart part = WorldBossPart.NONE;
			if(target is IWorldBoss)
				part = (target as IWorldBoss).part;
			if (target is IWorldBossArm)
				part = (target as IWorldBossArm).part;
			
			GameEvent.pulishGameEvent(DefineGameEvent.EVENT_WORLDBOSS_BATTLE, new object[] { target, part });
		}
		if (target is ICharacter)
			(target as ICharacter).setBattleFlag(true);
    }

    public static void removeTarget(ITarget target)
    {
        if (targetChain.Contains(target))
        {
            targetChain.Remove(target);

			//这种写法目前来看要优于增加事件型处理
			battleState = checkBattle();

			if (target is ICharacter)
				(target as ICharacter).setBattleFlag(false);

            // Example: the chain holds a blue hero and a red monster; the monster dies,
            // checkBattle finds only blue, so the hero's flag is cleared and the chain emptied.
            if (!battleState && targetChain.Count > 0)
            {
                foreach (ITarget t in targetChain)
                {
                    if (t is ICharacter)
                        (t as ICharacter).setBattleFlag(false);
                }
                targetChain.Clear();
            }
        }
    }

    public static void clear()
    {
        targetChain.Clear();
        battleState = false;
    }

    public static HashSet<ITarget> getAllTarget()
    {
        return targetChain;
    }

    private static bool checkBattle()
    {
        bool hasRed = false,
            hasBlue = false;
        foreach (ITarget target in targetChain)
        {
            if (target.camp == CampEnum.CampBlue)
            {
                hasBlue = true;
            }
            if (target.camp == CampEnum.CampRed)
            {
                hasRed = true;
            }
        }
        return hasRed && hasBlue;
    }

    public static bool isBattle()
    {
        return battleState;
    }

    public static bool hasTarget(ITarget target)
    {
        return targetChain.Contains(target);
    }
}
