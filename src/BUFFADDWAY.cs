/// <summary>
/// How a buff's value joins the attribute (IOvertime.addWay); the same numbers as the buff's value
/// type in its act params: a flat amount, a percent read as a fraction and added, or a fraction of
/// the value reached so far.
/// </summary>
public static class BUFFADDWAY
{
	public const int ADDSWAY_NUM = 0;
	public const int ADDSWAY_PERCENT = 1;
	public const int ADDSWAY_PERENNUM = 2;
}
