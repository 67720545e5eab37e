/*
 * A hittable target identified by a settable barrier ID.
 */
using Eternity.FlatBuffer;
using UnityEngine;

public interface IBarrier : ITarget
{
	string barrierID
	{
		get;
		set;
	}
}
