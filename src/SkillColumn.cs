/// <summary>
/// A unit's skill slots, used as the index into BattleSkills. NormalAttack is the basic attack;
/// slots 1 to 4 are the four skills shown on the hero screen (MOB_SKILL_MAIN0..3 of the mob
/// table), SkillB right after the basic attack as LocalArbiter's initial-level lookup expects;
/// Passive is the sixth slot. col_0 and col_1 name the first two slots by number.
/// </summary>
public enum SkillColumn
{
	NormalAttack = 0,
	SkillB = 1,
	SkillC = 2,
	SkillUltimate = 3,
	capture = 4,
	Passive = 5,
	Count = 6,
	col_0 = 0,
	col_1 = 1,
}
