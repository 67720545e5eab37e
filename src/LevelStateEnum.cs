/// <summary>
/// Level progress: passed, on tip, or locked, valued 0 to 2.
/// </summary>
public enum LevelStateEnum
{
	Passed,
	OnTip,
	Locked
}
