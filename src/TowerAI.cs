using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A tower's AI: in battle mode it aims at the nearest enemy within its basic attack's reach,
/// keeps it while it stays alive and in reach, and shoots whenever it can.
/// </summary>
public class TowerAI : FightAI
{
	private LogicTower tower;

	void Awake()
	{
		tower = GetComponent<LogicTower>();
	}

	void Update()
	{
		if (!battleFlag || !tower.Alive)
			return;
		ITarget target = tower.getTarget();
		float reach = tower.getBattleData().skillSlots[(int)SkillColumn.NormalAttack].attackDistance;
		if (target == null || !target.Alive || (target.getPosition() - tower.getPosition()).magnitude > reach)
		{
			List<ITarget> near = BaseTarget.select(tower, TargetCampEnum.Hostile, reach);
			if (near.Count == 0)
			{
				if (tower.getState() == TowerState.Aiming)
					tower.lostAim();
				return;
			}
			target = near[0];
			tower.aimTarget(target);
			BattleChain.addTarget(tower);
			BattleChain.addTarget(target);
		}
		tower.castSkillOnTarget(target);
	}
}
