/*
 * Item detail views: combinable, hero, drop, valued 0 to 2.
 */
using Eternity.FlatBuffer;

public enum ItemInfoDetailsTypeEnum
{
	CanCombine,
	Hero,
	Drop
}
