using UnityEngine;

/// <summary>
/// The battle-mode switch of a unit's AI: a unit that stands (tower, world boss) acts only in
/// battle mode, which startFight also turns on.
/// </summary>
public abstract class FightAI : MonoBehaviour, IAI
{
	protected bool battleFlag;

	public void battleMode(bool flag)
	{
		battleFlag = flag;
	}

	public void startFight()
	{
		battleFlag = true;
	}

	public bool isBattleMode()
	{
		return battleFlag;
	}
}
