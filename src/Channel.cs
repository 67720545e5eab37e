/// <summary>
/// Contract for a closable channel: an OnClose event plus destroy.
/// </summary>
public interface Channel
{
	event System.Action OnClose;
	void destroy();
}
