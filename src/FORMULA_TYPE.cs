/// <summary>
/// Identifies formula kinds, with gold, food and experience drops in five numbered tiers each
/// (values 2 to 16). DNF_RESOURCESBACK is pinned at 35, skipping 33 and 34, so FORMULA_COUNT is 36:
/// one past the highest value, not the count of named entries.
/// </summary>
internal enum FORMULA_TYPE
{
	PET_SCORE,
	TEAM_SCORE,
	LEVEL_DROP_GOLD0,
	LEVEL_DROP_GOLD1,
	LEVEL_DROP_GOLD2,
	LEVEL_DROP_GOLD3,
	LEVEL_DROP_GOLD4,
	LEVEL_DROP_FOOD0,
	LEVEL_DROP_FOOD1,
	LEVEL_DROP_FOOD2,
	LEVEL_DROP_FOOD3,
	LEVEL_DROP_FOOD4,
	LEVEL_DROP_EXP0,
	LEVEL_DROP_EXP1,
	LEVEL_DROP_EXP2,
	LEVEL_DROP_EXP3,
	LEVEL_DROP_EXP4,
	TAX_MAX_GOLD_24HOUR,
	SKILL_LV_MISS,
	BUY_GOLD_NUM,
	MAX_RANKING_REWARD,
	QUICK_ENCHANT_COST,
	BATTLE_ASSIST_COST,
	EXPEDITION_REWARD_GOLD,
	EXPEDITION_REF_POWER,
	RANK_REWARD_GOLD,
	RANK_REWARD_EXP,
	PVP_BATTLE_GOLD,
	DUNGEONS_REWARD_GOLD,
	LEVEL_DROP_FIGHT_EXP,
	EQUIP_ROB_FIGHT_EXP_LEAST,
	DUNGEONS_REWARD_FIGHT_EXP,
	EXPEDITION_REWARD_FIGHT_EXP,
	DNF_RESOURCESBACK = 35,
	FORMULA_COUNT
}
