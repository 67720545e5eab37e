/// <summary>
/// Hero UI views, with None last at 6 rather than 0.
/// </summary>
public enum HeroUIType
{
	Team,
	Hero,
	LevelUp,
	EloveUp,
	Skill,
	Element,
	None
}
