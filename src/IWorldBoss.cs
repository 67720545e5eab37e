using Eternity.FlatBuffer;
using UnityEngine;

/// <summary>
/// Attacking target with a settable boss ID and WorldBossPart.
/// </summary>
public interface IWorldBoss : IAttacker, ITarget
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
