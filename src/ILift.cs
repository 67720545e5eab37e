/*
 * Lift that announces each move through OnLiftMove with a position.
 */
using System;
using UnityEngine;

public interface ILift
{
	event Action<Vector3> OnLiftMove;
}
