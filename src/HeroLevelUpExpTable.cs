/*
 * Reads per-level hero experience and cost values from the "config/Common/petexp" XML resource
 * into two dictionaries keyed by level. load fills both from the same element, so they hold the
 * same levels. The getters read single levels, sum experience up to a level, or report the highest
 * level.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
using System.Linq;

/***************武将等级和经验*******************************/
class HeroLevelUpExpTable {
    /**
     * Stores level up experience table. 
     * [level, experience]
     */
    static Dictionary<int, int> herolLevelUpExpTable = new Dictionary<int, int>();
    
    /**
	 * Stores the cost of Level up
	 * [level, cost]
	 */ 
    static Dictionary<int, int> herolLevelUpCost = new Dictionary<int, int>();

    public static void load() {
        XmlDocument xml = XmlLoad.resourceXmlLoad("config/Common/petexp");
        XmlNode node = xml.GetElementsByTagName("root")[0];
        Log.trace("HeroLevelUpExpTable", "HeroLevelUpExpTable: load() ");
        // Dictionary.Add throws on a repeated "lv", which ends the load at that row.
        foreach (XmlNode child in node) {
            
            XmlElement element = child as XmlElement;
            if (element == null) {
                continue;
            }
            
            int exp = XmlLoad.convertInt(element.GetAttribute("v"));
            int lv = XmlLoad.convertInt(element.GetAttribute("lv"));
            int cost = XmlLoad.convertInt(element.GetAttribute("cost"));
            Log.trace("HeroLevelUpExpTable", "\n i: " + lv + ", exp: " + exp);
            herolLevelUpExpTable.Add(lv, exp);
            herolLevelUpCost.Add(lv, cost);
        }
    }
    
    //卖出一个武将可获取的强化石，durable【耐久】,
	//这里换成了获取到的武将升级所需的每级消耗
    public static int getDurable(int level) {
        int durable = 0;
        // Returns -1 for a level with no row.
        if (!herolLevelUpCost.TryGetValue(level, out durable)) {
            return -1;
        }
        return durable;
    }
    
    ///<summary>
    ///强化一级需要的经验值
    ///</summary>
    public static int getExpOfHeroLevelUp(int level) {
        
        int exp = 0;
        // Level 0 always needs 0 experience. Any other level missing from the table returns -1.
        if (level == 0) {
            return 0;
        }
        if (!herolLevelUpExpTable.TryGetValue(level, out exp)) {
            return -1;
        }
        return exp;
    }
    
    ///<summary>
    ///强化至某一级所需的总经验值
    ///</summary>
    public static int getTotalExpOfHeroLevelUp(int level) {
        
        int exp = 0;
        // Sums the experience of every level up to and including the given one. With rows 1:100,
        // 2:200 and 3:300, level 2 gives 300.
        foreach (KeyValuePair<int, int> kvp in herolLevelUpExpTable) {
            if (kvp.Key <= level) {
                exp = exp + kvp.Value;
            }
        }
        return exp;
    }
    
    ///<summary>
    ///返回武将强化等级的最大值
    ///</summary>
    public static int getMaxLevel() {
        // Max throws InvalidOperationException when the table is empty, so load must run first.
        return herolLevelUpExpTable.Keys.Max();
    }
}
