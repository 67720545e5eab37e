/// <summary>
/// Hit reactions: three plain kinds (0 to 2) and their Cross variants (3 to 5).
/// </summary>
public enum HitRecoverType
{
	Normal,
	SkillHit,
	FatalHit,
	CrossNormal,
	CrossSkill,
	CrossFatal
}
