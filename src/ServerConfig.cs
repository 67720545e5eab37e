/// <summary>
/// All fields start at zero or null, and nothing here validates them.
/// </summary>
public class ServerConfig
{
    public int id;
    public string serverName;
    public string hostAddress;
    public int status;          // 0 : good , 1 good but busy, 2: vertry busy
    public string serverUId;

    public int controlStatus;   // control the self
    public string closeMessage;
}
