/// <summary>
/// Unit kinds: hero, two monster kinds, towers and world boss, 0 to 4.
/// </summary>
public enum JOB_TYPE
{
	Hero,
	Ordinary_Monster,
	Experience_Monster,
	Towers,
	WorleBoss
}
