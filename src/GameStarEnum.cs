/*
 * Star condition kinds; NONE is last at 7, not the default 0.
 */
using Pipeline.Helper;

public enum GameStarEnum
{
	ProtectVIP,
	KillAll,
	FleeLess,
	PassTimeLimite,
	AllHeroAlive,
	HeroDeadLess,
	KillTargetInTime,
	NONE
}
