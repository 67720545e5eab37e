/// <summary>
/// Landing event: NONE, OPEN or BACK, valued 0 to 2.
/// </summary>
public enum LANDINGEVNET
{
	NONE,
	OPEN,
	BACK
}
