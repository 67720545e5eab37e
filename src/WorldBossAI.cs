using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The world boss's AI: in battle mode it turns to the nearest enemy and casts its ready skills,
/// the strongest first (ultimate, then its two skills, then its basic attack).
/// </summary>
public class WorldBossAI : FightAI
{
	private static readonly SkillColumn[] order = { SkillColumn.SkillUltimate, SkillColumn.SkillC, SkillColumn.SkillB, SkillColumn.NormalAttack };

	private LogicWorldBoss boss;

	void Awake()
	{
		boss = GetComponent<LogicWorldBoss>();
	}

	void Update()
	{
		if (!battleFlag || !boss.Alive)
			return;
		List<ITarget> near = BaseTarget.select(boss, TargetCampEnum.Hostile, float.MaxValue);
		if (near.Count == 0)
			return;
		ITarget target = near[0];
		boss.attackTarget(target);
		boss.faceTarget();
		BattleChain.addTarget(boss);
		BattleChain.addTarget(target);
		foreach (SkillColumn column in order)
		{
			if (boss.castSkillOnTarget(column, target))
				break;
		}
	}
}
