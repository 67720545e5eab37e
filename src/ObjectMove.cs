using UnityEngine;

/// <summary>
/// A path a projectile follows: move advances it by the frame time and reports arrival;
/// getPosition is where it is now; moveTarget names the unit it flies at, or null for a path to a
/// point.
/// </summary>
public interface ObjectMove
{
	ITarget moveTarget();

	bool move(float time);

	Vector3 getPosition();
}
