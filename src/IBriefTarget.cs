/*
 * Minimal health view of a target, with HP and death events.
 */
using System;

public interface IBriefTarget
{
	event Action<float> HPListener;

	event Action DeadListener;

	bool Alive
	{
		get;
	}

	float getHealthNormalized();

	void setNowHealth(int health);

	int getHealth();

	int getMaxHealth();

	string getName();
}
