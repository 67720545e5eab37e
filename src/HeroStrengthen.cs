/// <summary>
/// Strengthening kinds from HeroUp at 1; NONE is 4, and 0 has no name.
/// </summary>
public enum HeroStrengthen
{
	HeroUp = 1,
	SkillUp,
	EquipUp,
	NONE
}
