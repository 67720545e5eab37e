/// <summary>
/// Gesture states; Recognized shares value 4 with Ended, and FailAndRetry follows at 5.
/// </summary>
public enum GestureRecognitionState
{
	Ready,
	Started,
	InProgress,
	Failed,
	Ended,
	Recognized = 4,
	FailAndRetry
}
