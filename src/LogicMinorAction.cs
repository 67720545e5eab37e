/*
 * Secondary actions beside the main state; None is 0 and Drop 12.
 */
using Pipeline.Helper;

public enum LogicMinorAction
{
	None,
	DeadPose,
	Charge,
	Stun,
	Sleep,
	HitRecover,
	Cheer,
	BeatBack,
	BeatBounce,
	Frozen,
	Banish,
	Stoned,
	Drop
}
