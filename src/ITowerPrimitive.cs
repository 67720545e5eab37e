/*
 * Low-level tower aiming: aim at a target or drop the aim.
 */
using UnityEngine;

public interface ITowerPrimitive
{
	void aimTarget(ITarget target);

	void lostAim();
}
