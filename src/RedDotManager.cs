using System.Collections.Generic;

/// <summary>The player's badges by module id.</summary>
public class RedDotManager
{
    private Dictionary<int, IRedDot> redDots = new Dictionary<int, IRedDot>();

    /// <summary>A later badge under the same id takes the place of the earlier one.</summary>
    public void register(IRedDot redDot)
    {
        redDots[redDot.ModuleID] = redDot;
    }

    /// <summary>The current count of the badge under the id; 0 when none is registered.</summary>
    public int getUnreadCount(int id)
    {
        IRedDot redDot;
        if (!redDots.TryGetValue(id, out redDot))
        {
            return 0;
        }
        return redDot.getUnreadCount();
    }
}
