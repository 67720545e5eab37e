/*
 * Loads level-to-experience pairs from config/Common/heroexp into a static dictionary and answers
 * lookups, returning -1 for a level that is not present. When a level repeats, only its first row
 * is kept. A row whose parsing throws is logged and skipped, and the rows after it still load.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

class PlayerLevelUpExpTable
{

    private static Dictionary<int, int> playerLevelUpExpTable = new Dictionary<int, int>();

    public static void load()
    {
        XmlDocument XmlDoc = XmlLoad.resourceXmlLoad("config/Common/heroexp");
        XmlNode XmlRoot = XmlDoc.GetElementsByTagName("root")[0];
        // Declared outside the loop; each row overwrites both values.
        int lv = 0;
        int exp = 0;
        Log.trace("PlayerLevelUpExpTable", "PlayerLevelUpExpTable: load() ");
        foreach (XmlNode node in XmlRoot)
        {
            XmlElement elem = node as XmlElement;
            if (elem == null)
                continue;

            try
            {
                lv = XmlLoad.convertInt(elem.GetAttribute("lv"));
                exp = XmlLoad.convertInt(elem.GetAttribute("v"));

                // A repeated lv is ignored without a log entry, so the first row for that level
                // wins.
                if (!playerLevelUpExpTable.ContainsKey(lv))
                {
                    Log.trace("PlayerLevelUpExpTable", "\n lv: " + lv + ", exp: " + exp);
                    playerLevelUpExpTable.Add(lv, exp);
                }
            }
            catch (Exception e)       //异常处理模块
            {
                Log.error("xml", "Text load error：" + e);
            }
        }

    }

    public static int getExpOfPlayerLevelUp(int level)
    {
        int exp = 0;
        // For example, if a row gives lv 5 and v 1200, a call with 5 returns 1200, and a call with
        // a level that has no row returns -1.
        if(!playerLevelUpExpTable.TryGetValue(level, out exp))
        {
            return -1;
        }
        return exp;
    }

}
