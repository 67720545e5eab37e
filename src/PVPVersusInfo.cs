/*
 * Plain data carriers for PVP: an opponent's rank summary and team of heroes, and a record of one
 * battle against such an opponent.
 */
using System.Collections.Generic;

public class PVPVersusInfo
{
    public RankInfo rank = new RankInfo();
    public List<HeroDesc> team = new List<HeroDesc>();
}

public class HeroDesc
{
    public int jobId;
    public int level;
    public int evolve;
    public int star;
}

public class RankInfo
{
    public string id;
    public int level;
    public string name;
    public int iconJobId;
    public int iconFrame;

    public int pvpRank;
    public int victoryCount;
    public int fightPower;
    public int robItemId;
    public int robItemNum;
}

public class PVPRecord
{
    public bool iLaunch;
    public long battleTime;
    public int myRankChange;
    public bool amIWin;
    /// <summary>
    /// Created on construction, so a new record already has an empty rank and team to fill.
    /// </summary>
    public PVPVersusInfo versusPlayer = new PVPVersusInfo();
}
