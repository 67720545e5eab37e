using System;

/// <summary>
/// One badge: the number of things waiting for the player in a module. The owner keeps
/// UnreadCount up to date and may set RefreshCount to recompute it before it is read.
/// </summary>
public class BaseRedDot : IRedDot
{
    private int moduleId;

    public int UnreadCount { get; set; }

    public Action RefreshCount { get; set; }

    public int ModuleID
    {
        get { return moduleId; }
    }

    /// <summary>Makes a badge under the id and registers it with the player's red-dot manager.</summary>
    public static BaseRedDot create(int id)
    {
        BaseRedDot redDot = new BaseRedDot();
        redDot.moduleId = id;
        Player.getRedDotManager().register(redDot);
        return redDot;
    }

    /// <summary>The count after RefreshCount, when set, has recomputed it.</summary>
    public int getUnreadCount()
    {
        if (RefreshCount != null)
        {
            RefreshCount();
        }
        return UnreadCount;
    }
}
