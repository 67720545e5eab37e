/// <summary>
/// Distinguishes a paid summon (costSummon, 0) from a free one (freeSummon, 1).
/// </summary>
public enum FreeSummon
{
	costSummon,
	freeSummon
}
