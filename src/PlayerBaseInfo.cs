/// <summary>
/// The player's own numbers: who, which level, the currencies and stamina. friendPoint is the
/// friend list's size limit.
/// </summary>
public class PlayerBaseInfo
{
    public int userId;
    public string name = "";
    public int lv = 1;
    public int exp;
    public int vipLevel;
    public int gold;
    public int diamond;
    public int staminaPoint;
    public int friendPoint;
    public int guildId;
    /// <summary>Whether chat lines are pushed to the player (the fight screen turns them on in its chat levels).</summary>
    public bool chatPush;

    public void openChatPush(bool open)
    {
        chatPush = open;
    }
}
