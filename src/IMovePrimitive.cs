/*
 * Basic move commands: start and stop at a position, turning, facing and speed ratio.
 */
using UnityEngine;

public interface IMovePrimitive
{
	void startMove(Vector3 atPosition, Vector3 direction, float speed = 1f);

	void stopMove(Vector3 atPosition);

	void directTurn(Vector3 faceDir);

	void faceDirection(Vector3 direction);

	void setSpeedRatio(float ratio);
}
