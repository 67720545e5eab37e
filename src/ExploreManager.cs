using System.Collections.Generic;
using Protocol;

/// <summary>One map's expedition: how far it is and the hero sent (by UID).</summary>
public class ExploreMapInfo
{
    public int mapId;
    public ExploreState state;
    public string UID;
}

/// <summary>The player's expeditions by map.</summary>
public class ExploreManager
{
    private Dictionary<int, ExploreMapInfo> mapInfos = new Dictionary<int, ExploreMapInfo>();

    /// <summary>Asks the server for the player's expeditions; each one replaces its map's.</summary>
    public Request tryGetExploreData()
    {
        return NetworkMsg.getExplore(delegate (object resp, int errCode)
        {
            if (errCode != Errors.OK)
            {
                Log.error("net", "tryGetExploreData(), failed,errCode: " + errCode);
                return;
            }
            foreach (ExploreMapProto proto in ((GetExploreResp)resp).explores)
            {
                ExploreMapInfo info = new ExploreMapInfo();
                info.mapId = proto.mapId;
                info.state = (ExploreState)proto.state;
                info.UID = proto.heroUid;
                mapInfos[info.mapId] = info;
            }
        });
    }

    /// <summary>The map's expedition, or null when none was ever sent there.</summary>
    public ExploreMapInfo getExploreMapInfo(int mapId)
    {
        ExploreMapInfo info;
        mapInfos.TryGetValue(mapId, out info);
        return info;
    }
}
