/*
 * Loads guild building rows from the "config/Common/guildBuild" XML resource into a static
 * dictionary keyed by the pair (building type, building level), and answers lookups against it.
 * load walks the root's element children and passes each one to reaGuildBuildConfig, which builds
 * a GuildBuildConfig with its attribute bonuses. It then hands the config to addItem, which keeps
 * the first row for each pair, and finally traces the whole table. The getters read the same
 * shared dictionary, so load must run before any of them returns data.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
using System.Linq;

public class GuildBuildTable : MonoBehaviour {
    /// <summary>
    /// KeyValuePair is a struct whose equality compares both Key and Value, so a freshly built
    /// (type, level) pair finds the stored entry by value.
    /// </summary>
    static Dictionary<KeyValuePair<int, int>, GuildBuildConfig> guildBuildTable = new Dictionary<KeyValuePair<int, int>, GuildBuildConfig>();

    /// <summary>
    /// Returns null when no row exists for the pair, because TryGetValue leaves item at its
    /// default.
    /// </summary>
    public static GuildBuildConfig getGuildBuildConfig(int buildType, int level) {
        GuildBuildConfig item = null;
        KeyValuePair<int, int> kvp = new KeyValuePair<int, int>(buildType, level);
        guildBuildTable.TryGetValue(kvp, out item);
        return item;
    }

    /// <summary>
    /// Reads the type-0 row for the given level and returns its memberCount, so the row (0, level)
    /// must already be loaded.
    /// </summary>
    public static int getGuildMemberMax(int level) {
        GuildBuildConfig item = null;
        KeyValuePair<int, int> kvp = new KeyValuePair<int, int>(0, level);
        guildBuildTable.TryGetValue(kvp, out item);
        return item.memberCount;
    }
    
    /// <summary>
    /// Scans every key and keeps the highest level seen for this type, and returns 0 when the type
    /// has no rows; for example, keys (1,1), (1,3) and (2,5) give 3 for type 1.
    /// </summary>
    public static int getLeveMaxByType(int buildType) {
        int value = 0;
        foreach (KeyValuePair<int, int> kvp in guildBuildTable.Keys) {
            if (kvp.Key == buildType) {
                if (kvp.Value > value) {
                    value = kvp.Value;
                }
            }
        }
        Log.trace("config", "GuildBuildTable, getLeveMaxByType, MaxValue:" + value);
        return value;
    }

    /// <summary>
    /// Returns null for a node that is not an element; otherwise it fills the five numeric fields
    /// from attributes and then collects up to seven bonus slots.
    /// </summary>
    private static GuildBuildConfig reaGuildBuildConfig(XmlNode node) {
        XmlElement nodeElement = node as XmlElement;
        if (nodeElement == null) {
            return null;
        }
        
        GuildBuildConfig config = new GuildBuildConfig();
        config.buildType = XmlLoad.convertInt(nodeElement.GetAttribute("buildtype"));
        config.buildLv = XmlLoad.convertInt(nodeElement.GetAttribute("buildlv"));
        config.needExp = XmlLoad.convertInt(nodeElement.GetAttribute("needexp"));
        config.memberCount = XmlLoad.convertInt(nodeElement.GetAttribute("memcount"));
        config.inventory = XmlLoad.convertInt(nodeElement.GetAttribute("inventory"));
        
        Log.trace("guild", "config.buildType = " + config.buildType);
        Log.trace("guild", "config.buildLv = " + config.buildLv);
        Log.trace("guild", "config.needExp = " + config.needExp);
        Log.trace("guild", "config.memberCount = " + config.memberCount);
        Log.trace("guild", "config.inventory = " + config.inventory);
        
        string funcKey = string.Empty;
        string func = null;
        string attrKey = string.Empty;
        string valueKey = string.Empty;
        // Each slot i uses three attributes: "f"+i names the function, "x"+i holds the attribute
        // id and "y"+i the amount, so slots run from f0/x0/y0 to f6/x6/y6.
        for (int i = 0; i < 7; i++) {
            funcKey = "f" + i;
            func = nodeElement.GetAttribute(funcKey);
            if (func == null) {
                break;
            }
            attrKey = "x" + i;
            valueKey = "y" + i;
            // The four recognised words map to four SkillFunc values. A missing f attribute yields
            // an empty string, and that or any other word adds no bonus. Bonuses are appended in
            // slot order.
            if (func == "attr") {
                ItemAddFuncAttrib itemAtt = new ItemAddFuncAttrib();
                itemAtt.func = SkillFunc.attribution;
                itemAtt.atrribution = (AttributeEnum)XmlLoad.convertInt(nodeElement.GetAttribute(attrKey));
                itemAtt.value = XmlLoad.convertFloat(nodeElement.GetAttribute(valueKey));
                config.itemAttributes.Add(itemAtt);
            } else if (func == "attp") {
                ItemAddFuncAttrib itemAtt = new ItemAddFuncAttrib();
                itemAtt.func = SkillFunc.attrPercent;
                itemAtt.atrribution = (AttributeEnum)XmlLoad.convertInt(nodeElement.GetAttribute(attrKey));
                itemAtt.value = XmlLoad.convertFloat(nodeElement.GetAttribute(valueKey));
                config.itemAttributes.Add(itemAtt);
            } else if (func == "attrp") {
                ItemAddFuncAttrib itemAtt = new ItemAddFuncAttrib();
                itemAtt.func = SkillFunc.attributionPercent;
                itemAtt.atrribution = (AttributeEnum)XmlLoad.convertInt(nodeElement.GetAttribute(attrKey));
                itemAtt.value = XmlLoad.convertFloat(nodeElement.GetAttribute(valueKey));
                config.itemAttributes.Add(itemAtt);
            } else if (func == "aexp") {
                ItemAddFuncAttrib itemAtt = new ItemAddFuncAttrib();
                itemAtt.func = SkillFunc.attributionExperience;
                itemAtt.atrribution = (AttributeEnum)XmlLoad.convertInt(nodeElement.GetAttribute(attrKey));
                itemAtt.value = XmlLoad.convertFloat(nodeElement.GetAttribute(valueKey));
                config.itemAttributes.Add(itemAtt);
            }
        }

        return config;
    }

    /// <summary>
    /// Ignores null, and when a row for the same (type, level) already exists it logs an error and
    /// keeps the earlier row.
    /// </summary>
    public static void addItem(GuildBuildConfig item) {
        if (item == null) {
            return;
        }
        KeyValuePair<int, int> kvp = new KeyValuePair<int, int>(item.buildType, item.buildLv);
        if (!guildBuildTable.ContainsKey(kvp)) {
            guildBuildTable.Add(kvp, item);
        } else {
            Log.error("GuildBuildTable, addItem(), item exist! , type: " + item.buildType + " ,buildLevel:" + item.buildLv);
        }
    }

    /// <summary>
    /// Only the first "root" element is read, and text or comment nodes under it are skipped.
    /// </summary>
    public static void load() {
        XmlDocument xml = XmlLoad.resourceXmlLoad("config/Common/guildBuild");
        XmlNode node = xml.GetElementsByTagName("root")[0];
        if (node == null) {
            return;
        }
        foreach (XmlNode child in node) {
            if (child.NodeType != XmlNodeType.Element) {
                continue;
            }

            GuildBuildConfig item = reaGuildBuildConfig(child);
            if (item != null) {
                addItem(item);
            }
        }
        logTable();
    }
    
    /// <summary>
    /// Traces each row's numeric fields, then one line per attribute bonus, or a bare newline when
    /// the row has none.
    /// </summary>
    static void logTable() {
        Log.trace("config", "ExclusiveLevelConfigTable.exWeapon() ");
        foreach (GuildBuildConfig item in guildBuildTable.Values) {
            Log.trace("config", "config: "
                      + item.buildType + " ; "
                      + item.buildLv + " ; "
                      + item.needExp + " ; "
                      + item.memberCount + " ; "
                      + item.inventory + " ; "
                     );
            if (item.itemAttributes != null && item.itemAttributes.Count() > 0) {
                foreach (ItemAddFuncAttrib ia in item.itemAttributes) {
                    Log.trace("config", ""
                              + ia.func + " ; "
                              + ia.atrribution + " ; "
                              + ia.value + "\n"
                             );
                }
            } else {
                Log.trace("config", "\n");
            }

        }
    }
    
}
