using Eternity.FlatBuffer;
using UnityEngine;

/// <summary>
/// Same shape as IWorldBoss: a boss ID and WorldBossPart, for an arm.
/// </summary>
public interface IWorldBossArm : IAttacker, ITarget
{
	string bossID
	{
		get;
		set;
	}

	WorldBossPart part
	{
		get;
		set;
	}
}
