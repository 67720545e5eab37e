/*
 * Attacking target with a settable tower ID, aiming, losing aim and a state.
 */
using Eternity.FlatBuffer;
using UnityEngine;

public interface ITower : IAttacker, ITarget
{
	string towerID
	{
		get;
		set;
	}

	void aimTarget(ITarget target);

	void lostAim();

	TowerState getState();

	void castSkillOnTarget(ITarget target);
}
