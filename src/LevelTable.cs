using System.Collections.Generic;
using System.Xml;
using UnityEngine;

/// <summary>
/// The campaign levels, from config/Common/level: rows id name cost level type cover pos way drop, where
/// cost is the stamina a fight or sweep takes, type a LevelTypeEnum number, cover the MobTable id
/// shown on the map, pos/way the map positions "x,y,z" and drop the ids of the items its loot may
/// hold. Level ids follow PVELevelId: 1mmii normal, 2mmii elite (map mm, index ii).
/// </summary>
public static class LevelTable
{
    static SortedDictionary<int, LevelConfig> levelTable = new SortedDictionary<int, LevelConfig>();

    public static void load()
    {
        XmlDocument doc = XmlLoad.resourceXmlLoad("config/Common/level");
        foreach (XmlNode node in doc.GetElementsByTagName("root")[0])
        {
            XmlElement ele = node as XmlElement;
            if (ele == null)
                continue;
            LevelConfig config = new LevelConfig();
            config.id = XmlLoad.convertID(ele.GetAttribute("id"));
            config.name = ele.GetAttribute("name");
            config.cost = XmlLoad.convertInt(ele.GetAttribute("cost"));
            config.level = XmlLoad.convertInt(ele.GetAttribute("level"));
            config.levelType = (LevelTypeEnum)XmlLoad.convertInt(ele.GetAttribute("type"));
            config.coverMob0 = XmlLoad.convertInt(ele.GetAttribute("cover"));
            config.position = XmlLoad.converVector(ele.GetAttribute("pos"));
            config.wayposition = XmlLoad.converVector(ele.GetAttribute("way"));
            config.drops = XmlLoad.convertIntArray(ele.GetAttribute("drop"));
            levelTable.Add(config.id, config);
        }
    }

    /// <summary>Null for an unknown id.</summary>
    public static LevelConfig getLevelConfig(int levelId)
    {
        LevelConfig config;
        levelTable.TryGetValue(levelId, out config);
        return config;
    }

    /// <summary>The levels whose loot may hold the item, in id order.</summary>
    public static List<int> getDropLevels(int itemId)
    {
        List<int> levels = new List<int>();
        foreach (LevelConfig config in levelTable.Values)
        {
            if (System.Array.IndexOf(config.drops, itemId) >= 0)
                levels.Add(config.id);
        }
        return levels;
    }

    /// <summary>The levels of one map of that kind (normal or elite), in order.</summary>
    public static List<int> getMapLevelIds(LevelTypeEnum type, int mapId)
    {
        List<int> ids = new List<int>();
        foreach (int id in levelTable.Keys)
        {
            PVELevelId parsed = PVELevelId.parse(id);
            if (parsed.levelType == type && parsed.mapId == mapId)
                ids.Add(id);
        }
        return ids;
    }

    /// <summary>
    /// The first level after levelId of the same kind (same id / 10000), e.g. 10100 gives 10101;
    /// levelId itself when none follows.
    /// </summary>
    public static int getNextIZoneLevelId(int levelId)
    {
        foreach (int id in levelTable.Keys)
        {
            if (id > levelId && id / 10000 == levelId / 10000)
                return id;
        }
        return levelId;
    }
}

public class LevelConfig
{
    public int id;
    public string name;
    public int cost;
    /// <summary>The player level the level needs.</summary>
    public int level;
    public LevelTypeEnum levelType;
    public int coverMob0;
    public Vector3 position;
    public Vector3 wayposition;
    public int[] drops;
}
