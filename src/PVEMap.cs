using System.Collections.Generic;

/// <summary>
/// One campaign map as PVEManager keeps it: its stages in slot order and its star chests.
/// </summary>
public class PVEMap
{
    public int mapIndex;
    public int finishedNum;
    public List<LevelInfo> levelInfo;
    public LevelStarAwardInfo levelStarAwardInfo;
}

/// <summary>One stage's progress: best stars, today's fights and bought resets.</summary>
public class LevelInfo
{
    public int levelId;
    public int star;
    public int challengeNum;
    public int resetNum;
    public int maxResetNum;
    public int maxTime;
}

/// <summary>Which of a map's chests at 6, 12 and 18 stars are taken.</summary>
public class LevelStarAwardInfo
{
    public int areaId;
    public bool star6;
    public bool star12;
    public bool star18;
}

/// <summary>The last sweep: its stage, its result code and the loot of each successful run.</summary>
public class SWeepLevel
{
    public int levelId;
    public int sweepResult;
    public List<BattleLoot> loot = new List<BattleLoot>();
}

/// <summary>A player offered as a battle helper, with the hero they lend.</summary>
public class HelperInfo
{
    public int playerLevel;
    public string playerName;
    public int heroJobId;
    public int heroEvolve;
    public int heroStar;
    public int heroLevel;
    public int costGold;
    public int rewardFriendship;
}
