/// <summary>
/// How a new buff meets one of the same group and attribute (IOvertime.buffGroupPattern); the
/// numbers of BuffGroupPattern: the larger value stays, the old one stays, the new one replaces.
/// </summary>
public static class BUFFGROUPPATTERN
{
	public const int BUFFGROUHPATTERN_BEN_MAX = (int)BuffGroupPattern.maxValue;
	public const int BUFFGROUHPATTERN_BEN_NEW = (int)BuffGroupPattern.useOld;
	public const int BUFFGROUHPATTERN_BEN_APPEND = (int)BuffGroupPattern.useNew;
}
