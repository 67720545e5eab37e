/// <summary>
/// The main (city) screen: the base of the window stack. Back-to-home, the resource bar and
/// isMainUITop all key on it.
/// </summary>
public class MainView : UIViewBase
{
}
