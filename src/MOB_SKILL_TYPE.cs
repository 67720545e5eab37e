/// <summary>
/// Normal skill, four main skills and a passive; counts 4, 5 and 6 cover main, active (normal plus
/// main), and all.
/// </summary>
internal enum MOB_SKILL_TYPE
{
	MOB_SKILL_NORMAL,
	MOB_SKILL_MAIN0,
	MOB_SKILL_MAIN1,
	MOB_SKILL_MAIN2,
	MOB_SKILL_MAIN3,
	MOB_SKILL_PASSIVE,
	MOB_SKILL_MAIN_COUNT = 4,
	MOB_SKILL_ACTIVE_COUNT = 5,
	MOB_SKILL_TYPE_COUNT = 6
}
