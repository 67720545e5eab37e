/// <summary>
/// When a gesture resets: Default, NextFrame, or EndOfTouchSequence, valued 0 to 2.
/// </summary>
public enum GestureResetMode
{
	Default,
	NextFrame,
	EndOfTouchSequence
}
