/// <summary>
/// Finger motion lifecycle: None (0, the default), then Started, Updated and Ended.
/// </summary>
public enum FingerMotionPhase
{
	None,
	Started,
	Updated,
	Ended
}
