/*
 * Disturbance that reports success from disturb and raises InvalidListener.
 */
using System;

public interface IDisturb
{
	event Action InvalidListener;

	bool disturb();
}
