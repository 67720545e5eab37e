/// <summary>
/// Gender with UNKNOW at 0, so an unset value reads as UNKNOW.
/// </summary>
public enum Gender
{
	UNKNOW,
	MALE,
	FEMALE
}
