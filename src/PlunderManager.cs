using System;
using System.Collections.Generic;
using Protocol;

/// <summary>
/// Plunder: the rob flags the player holds, which raid sweeps report, and the raids on the
/// player (defence records).
/// </summary>
public class PlunderManager
{
    public int flagNum;
    public List<PVPRecord> battleRecord = new List<PVPRecord>();
    /// <summary>Defence records not seen yet (the plunder screen's red dot).</summary>
    public bool RecordHint;
    public event Action recordChanged;

    /// <summary>
    /// The server tells of each raid on the player not seen yet (1209): the records' red dot
    /// lights, on the plunder screen too when it is open.
    /// </summary>
    public void registerRobbedPost()
    {
        NetworkMsg.registerServerInformHandler(MessageCommand.RobbedPostCommand, delegate (object packet)
        {
            RobbedPostResp raid = (RobbedPostResp)packet;
            Log.trace("net", "robbed by " + raid.robberName + " of item " + raid.robbedItemId);
            RecordHint = true;
            if (PlunderUIManager.instance != null)
                PlunderUIManager.instance.updateRecordHint();
        });
    }

    /// <summary>Asks for the defence records; recordChanged tells when they are in.</summary>
    public void tryRecordInFo()
    {
        NetworkMsg.getMyRobRecord(delegate (object resp, int errCode)
        {
            if (errCode != Errors.OK)
            {
                Log.error("net", "tryRecordInFo(), failed,errCode: " + errCode);
                return;
            }
            battleRecord.Clear();
            foreach (RobRecordProto proto in ((GetMyRobRecordResp)resp).battleRecord)
            {
                battleRecord.Add(readRecord(proto));
            }
            if (recordChanged != null)
                recordChanged();
        });
    }

    private static PVPRecord readRecord(RobRecordProto proto)
    {
        PVPRecord record = new PVPRecord();
        record.iLaunch = proto.record.iLaunch;
        record.battleTime = proto.record.battleTime;
        record.myRankChange = proto.record.myRankChange;
        record.amIWin = proto.record.amIWin;
        RankInfoProto from = proto.record.versusPlayer.rank;
        RankInfo rank = record.versusPlayer.rank;
        rank.id = from.id;
        rank.level = from.level;
        rank.name = from.name;
        rank.iconJobId = from.iconJobId;
        rank.iconFrame = from.iconFrame;
        rank.pvpRank = from.pvpRank;
        rank.victoryCount = from.victoryCount;
        rank.fightPower = from.fightPower;
        rank.robItemId = proto.robItemId;
        rank.robItemNum = proto.robItemNum;
        foreach (HeroDescProto hero in proto.record.versusPlayer.team)
        {
            HeroDesc desc = new HeroDesc();
            desc.jobId = hero.jobId;
            desc.level = hero.level;
            desc.evolve = hero.evolve;
            record.versusPlayer.team.Add(desc);
        }
        return record;
    }
}
