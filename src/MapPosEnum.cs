/// <summary>
/// Map slot: none (0), then left, current and right.
/// </summary>
public enum MapPosEnum
{
	none,
	left,
	current,
	right
}
