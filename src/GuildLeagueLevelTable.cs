/*
 * Loads league step rows (id, display name, required experience) from the
 * "config/Common/guildleague" XML resource into a static dictionary keyed by step id. load reads
 * each element child through readLeagueLevelConfig and adds it with addItem, then traces the
 * table. The getters look up steps by id, and geLeagueLevelMax reports the highest id loaded.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// One league step: stepId is the dictionary key, and needExp is the value returned as the
/// experience needed at that step.
/// </summary>
public class GuildLeagueLevelConfig
{
    public int    	stepId;
    public string 	name;
    public int 		needExp;
}

public class GuildLeagueLevelTable : MonoBehaviour {
    static Dictionary<int, GuildLeagueLevelConfig> guildLeagueLevelTable = new Dictionary<int, GuildLeagueLevelConfig>();

    /// <summary>
    /// Null is ignored, and a repeated stepId logs an error while the first row stays.
    /// </summary>
    public static void addItem(GuildLeagueLevelConfig item) {
        if (item == null) {
            return;
        }
        if (!guildLeagueLevelTable.ContainsKey(item.stepId)) {
            guildLeagueLevelTable.Add(item.stepId, item);
        } else {
            Log.error("GuildLeagueLevelTable, addItem(), item.stepId exist! : " + item.stepId);
        }
    }
    
    private static GuildLeagueLevelConfig readLeagueLevelConfig(XmlNode node) {
        XmlElement nodeElement = node as XmlElement;
        if (nodeElement == null) {
            return null;
        }
        
        
        GuildLeagueLevelConfig config = new GuildLeagueLevelConfig();
        // XML attribute names are case-sensitive, so the id must be written exactly as "stepID".
        config.stepId = XmlLoad.convertInt(nodeElement.GetAttribute("stepID"));
        config.name = nodeElement.GetAttribute("name");
        config.needExp = XmlLoad.convertInt(nodeElement.GetAttribute("needexp"));

        return config;
    }

    public static void load() {
        XmlDocument xml = XmlLoad.resourceXmlLoad("config/Common/guildleague");
        XmlNode node = xml.GetElementsByTagName("root")[0];
        XmlNodeList nodeList = node.ChildNodes;
        if (nodeList == null) {
            return;
        }
        foreach (XmlNode child in nodeList) {
            if (child.NodeType != XmlNodeType.Element) {
                continue;
            }

            GuildLeagueLevelConfig item = readLeagueLevelConfig(child);
            if (item != null) {
                addItem(item);
            }
        }
        logTable();
    }

    //获取一级阵营配置
    public static GuildLeagueLevelConfig getLeagueLevelConfig(int levelId) {
        // Returns null for an unknown id, because TryGetValue writes the default into item when
        // the key is missing.
        GuildLeagueLevelConfig item = new GuildLeagueLevelConfig();
        guildLeagueLevelTable.TryGetValue(levelId, out item);
        return item;
    }
    
    //获取升级需要的经验
    public static int getLeagueLevelUpNeedExpByLevel(int levelId) {
        // An unknown id logs an error and yields 0 experience.
        if (!guildLeagueLevelTable.ContainsKey(levelId)) {
            Log.error("GuildLeagueLevelTable, item.stepId not exist! : " + levelId);
            return 0;
        }
        
        GuildLeagueLevelConfig item = new GuildLeagueLevelConfig();
        guildLeagueLevelTable.TryGetValue(levelId, out item);
        return item.needExp;
    }
    
    //获取联盟定军强等级名字
    public static string getLeagueNameByLevel(int levelId) {
        // An unknown id logs an error and yields an empty name.
        if (!guildLeagueLevelTable.ContainsKey(levelId)) {
            Log.error("GuildLeagueLevelTable, item.stepId not exist! : " + levelId);
            return string.Empty;
        }
        
        GuildLeagueLevelConfig item = new GuildLeagueLevelConfig();
        guildLeagueLevelTable.TryGetValue(levelId, out item);
        return item.name;
    }

	/// <summary>
	/// Returns the largest step id in the table, or 0 when it is empty; ids 1 to 10 give 10.
	/// </summary>
	public static int geLeagueLevelMax(int exclusiveId) {

		int count = 0;
		foreach (int key in guildLeagueLevelTable.Keys) {
			if (key > count) {
				count = key;
			}
		}
		return count;
	}

    /// <summary>
    /// Traces each step's id, name and experience.
    /// </summary>
    static void logTable() {
        Log.trace("config", "GuildLeagueLevelTable, logTable() ");
        foreach (GuildLeagueLevelConfig item in guildLeagueLevelTable.Values) {
            Log.trace("config", "config: "
                      + item.stepId + " ; "
                      + item.name + " ; "
                      + item.needExp + " \n "
                     );

        }
    }
    
}
