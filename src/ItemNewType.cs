/// <summary>
/// Item newness: Old is 0, then NotDisplayed and HasBeenShown.
/// </summary>
public enum ItemNewType
{
	Old,
	NotDisplayed,
	HasBeenShown
}
