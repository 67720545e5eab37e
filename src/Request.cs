/// <summary>
/// One request to the server: the command and its message, the id its reply carries, the type the
/// reply body decodes into and the handler that gets it. retryCount counts how often it was sent
/// again after the connection closed.
/// </summary>
public class Request
{
    public int command;
    public int requestId;
    public object message;
    public System.Type respType;
    public xclient.NetworkSession.NetworkMsgHandler handler;
    public int retryCount;
}
