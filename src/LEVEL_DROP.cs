/// <summary>
/// Drop kinds counted as 3; LEVEL_DROPRATE_COUNT is 5, like FORMULA_TYPE's five tiers.
/// </summary>
internal enum LEVEL_DROP
{
	LEVEL_DROP_GOLD,
	LEVEL_DROP_FOOD,
	LEVEL_DROP_EXP,
	LEVEL_DROP_TYPE_COUNT,
	LEVEL_DROPRATE_COUNT = 5
}
