using System.Collections.Generic;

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

    /// <summary>The map's expedition, or null when none was ever sent there.</summary>
    public ExploreMapInfo getExploreMapInfo(int mapId)
    {
        ExploreMapInfo info;
        mapInfos.TryGetValue(mapId, out info);
        return info;
    }
}
