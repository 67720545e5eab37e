/*
 * Movement agent extending the basic move commands with position, speed multiplier, freeze, lock,
 * life and collision flags, pushes, velocity and raw translation.
 */
using Eternity.FlatBuffer;
using UnityEngine;

public interface IMoveAgent : IMovePrimitive
{
	float speedMultiply
	{
		get;
	}

	bool Freeze
	{
		get;
		set;
	}

	Vector3 Position
	{
		get;
	}

	bool Running
	{
		get;
	}

	float radius
	{
		get;
	}

	bool Alive
	{
		get;
		set;
	}

	bool LockFlag
	{
		get;
		set;
	}

	/// <summary>
	/// A get/set collision switch.
	/// </summary>
	bool AgentCollde
	{
		get;
		set;
	}

	void push(Vector3 away);

	Vector3 getVelocity();

	void directLookat(Vector3 lookat);

	/// <summary>
	/// ignorVertical defaults to true.
	/// </summary>
	void internalMove(Vector3 translate, bool ignorVertical = true);
}
