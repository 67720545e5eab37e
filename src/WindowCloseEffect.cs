/// <summary>
/// What a window does on screen while it closes.
/// </summary>
public enum WindowCloseEffect
{
    none,       // goes at once
    closeScale, // shrinks to nothing, then goes
}
