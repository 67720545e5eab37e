/*
 * Main logic states of a character, Idle (0) through Dead (4).
 */
using Pipeline.Helper;

public enum LogicMainState
{
	Idle,
	FightIdle,
	Moving,
	CastSkill,
	Dead
}
