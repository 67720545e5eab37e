using System.Collections.Generic;

public enum RankRewardFlag
{
    /// <summary>
    /// Pinned to 0, so a default-initialized flag field reads as NeedToGet.
    /// </summary>
    NeedToGet = 0,  // 需要领取但是没有领取
    Receved,        // 已领取
    NotReach,       // 领取了但是没有达到排名要求
    // The "genre" codes of config/Common/rankBonus rows, read into the same field.
    power = 1,
    level = 2,
    pveLevel = 3
}

public class RankRewardInfo
{
    public int rank;
    public RankRewardFlag flag;
    public List<TaskAward> awardList = new List<TaskAward>();
}
