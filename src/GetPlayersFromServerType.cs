/*
 * Whether to fetch part of the player list (Partial, 0) or All (1).
 */
using GameCommon;

public enum GetPlayersFromServerType
{
	Partial,
	All
}
