/// <summary>
/// Team commands and battle markers: move, focus fire, battle start and end, follow leader.
/// </summary>
public enum MobaEvent
{
	MoveTo,
	FocusFire,
	BattleStart,
	BattleEnd,
	FollowLeader
}
