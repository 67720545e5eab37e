/// <summary>
/// The loading screen: while it is on top, windows opened meanwhile go beneath it
/// (WindowStack.push).
/// </summary>
public class LoadingView : UIViewBase
{
}
