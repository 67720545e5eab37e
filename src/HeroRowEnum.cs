/// <summary>
/// Formation rows from front to back, valued 0 to 2.
/// </summary>
public enum HeroRowEnum
{
	FrontRow,
	MiddleRow,
	BackRow
}
