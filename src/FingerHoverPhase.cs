/// <summary>
/// Phases of a finger hover: None (0, the default), then Enter and Exit.
/// </summary>
public enum FingerHoverPhase
{
	None,
	Enter,
	Exit
}
