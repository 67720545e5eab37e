/*
 * Reads config/Common/occupyaward into a static dictionary keyed by each element's level
 * attribute, then answers lookups by level. Each top-level element becomes one OccupyAwardItem,
 * and each of its child elements becomes one TimeTaskAward holding up to three awards parsed by
 * UIFunc.getTaskAward. load must run before getOccupyAwardItem can return anything. A second load
 * call, or two elements with the same level, makes Dictionary.Add throw.
 */
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// 礼包内容配置
/// </summary>
public class OccupyAward
{
    /// <summary>
    /// Filled only by load; until then every lookup returns null.
    /// </summary>
    private static Dictionary<int, OccupyAwardItem> occupyAwardDic = new Dictionary<int, OccupyAwardItem>();

    public static void load()
    {
        Log.yellow("ConfigFile.OccupyAward=" + "config/Common/occupyaward");
		
        XmlDocument XmlDoc = XmlLoad.resourceXmlLoad("config/Common/occupyaward");
        XmlElement XmlRoot = XmlDoc.DocumentElement;
        foreach (XmlNode node in XmlRoot)
        {
            XmlElement elem = node as XmlElement;
            if (elem == null)
                continue;

            OccupyAwardItem item = new OccupyAwardItem();
            item.levelId = XmlLoad.convertInt(elem.GetAttribute("level"));
            item.desc = elem.GetAttribute("desc");
            // Turns literal backslash escapes in the attribute into real line breaks. The \r\n
            // pair is replaced first, because replacing \n first would leave a literal \r in front
            // of each newline.
            item.desc = item.desc.Replace("\\r\\n", "\r\n");
            item.desc = item.desc.Replace("\\n", "\n");
            item.pvpMap = XmlLoad.convertInt(elem.GetAttribute("map"));
            item.cost = XmlLoad.convertInt(elem.GetAttribute("cost"));
            // Every element child becomes one stage entry, in document order; comments and text
            // nodes are skipped.
            foreach (XmlNode awardNode in elem.ChildNodes)
            {
                XmlElement awardElem = awardNode as XmlElement;
                if (awardElem == null)
                    continue;

                TimeTaskAward timeTaskAward = new TimeTaskAward();

                timeTaskAward.time = XmlLoad.convertInt(awardElem.GetAttribute("time"));

                string item1 = awardElem.GetAttribute("item1");
                // An absent or empty item attribute leaves that award field at its default, so a
                // stage can carry zero to three awards.
                if (!string.IsNullOrEmpty(item1))
                {
                    TaskAward award = UIFunc.getTaskAward(item1);
                    timeTaskAward.TaskAward1 = award;
                }
                string item2 = awardElem.GetAttribute("item2");
                if (!string.IsNullOrEmpty(item2))
                {
                    TaskAward award = UIFunc.getTaskAward(item2);
                    timeTaskAward.TaskAward2 = award;
                }
                string item3 = awardElem.GetAttribute("item3");
                if (!string.IsNullOrEmpty(item3))
                {
                    TaskAward award = UIFunc.getTaskAward(item3);
                    timeTaskAward.TaskAward3 = award;
                }

                item.timeTaskAwardList.Add(timeTaskAward);
            }

            // A repeated level throws ArgumentException here and stops the load, and the items
            // already added stay in the dictionary.
            occupyAwardDic.Add(item.levelId, item);
        }
    }

    /// <summary>
    /// 获取占领奖励
    /// </summary>
    /// <param name="levelId">占领等级</param>
    public static OccupyAwardItem getOccupyAwardItem(int levelId)
    {
        OccupyAwardItem item = null;
        // Unknown levels fall through and return null, so callers must check the result.
        if (occupyAwardDic.TryGetValue(levelId, out item))
        {
            return item;
        }
        return null;
    }
   
}

public class OccupyAwardItem
{
    public int levelId;                             // 占领等级
    public string desc;                             // 描述
    public int pvpMap;                              // 战场编号
    public int cost;                                // 占领需要花费
    public List<TimeTaskAward> timeTaskAwardList = new List<TimeTaskAward>();	                 // 时间阶段奖励
}
