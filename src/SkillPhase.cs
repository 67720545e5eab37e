/// <summary>Where a SkillPerform is in its cast.</summary>
public enum SkillPhase
{
	Init,
	Chant,
	Perform,
}
