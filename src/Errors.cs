/// <summary>
/// The error codes a reply carries beside its body, as the session and the server give them.
/// </summary>
public static class Errors
{
    public const int OK = 0;
    // The connection closed and the request could not be sent again within PendingQueue.MaxRetryCount.
    public const int NetworkFailed = -1;
    // The server has no handler for the command.
    public const int UnknownCommand = 1;
    // The request named a player, account or entry the server does not know, or one it refuses.
    public const int Refused = 2;
    public const int PlayerNotFound = 1154;
    public const int FriendListFull = 1155;
    public const int FriendPartlyDone = 1156;
    public const int LackStamina = 1202;
    // The result of a second sign-in on one day.
    public const int AlreadySigned = 1900;
}
