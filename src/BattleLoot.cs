using System.Collections.Generic;

/// <summary>
/// What a fight or chest gave, summed for the result screen: the currencies it shows on their
/// own and every other drop as a reward.
/// </summary>
public class BattleLoot
{
    public int gold;
    public int diamond;
    public int fightPoint;
    public List<TaskAward> dropItems = new List<TaskAward>();
}
