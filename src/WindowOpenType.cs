/// <summary>
/// How a view opens over the windows already stacked.
/// </summary>
public enum WindowOpenType
{
    normal,     // over the windows below, which stay shown
    hideOther,  // the windows below are hidden until this one closes
}
