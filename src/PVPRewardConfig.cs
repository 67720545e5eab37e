/*
 * Reads each r element of config/Common/pvpbonus into a PVPReward rank bracket holding exactly
 * three TaskAwards, and appends it to a public static list. The awards come from the attribute
 * groups g0/gn0, g1/gn1 and g3/gn3/gx3. The list is never cleared, so calling load again appends
 * the same brackets a second time.
 */
using System.Collections.Generic;
using System.Xml;


public class PVPReward
{
    public int rank0;		// 排名下限	200
    public int rank1;		// 排名上限	0
    public List<TaskAward> awardList;
}

public class PVPRewardConfig
{
    /// <summary>
    /// Public and appended to in document order; nothing here sorts it or removes entries.
    /// </summary>
    public static List<PVPReward> PVPRewardList = new List<PVPReward>();

    public static void load()
    {
        XmlDocument XmlDoc = XmlLoad.resourceXmlLoad("config/Common/pvpbonus");
        // GetElementsByTagName matches r elements at any depth, not only direct children of the
        // root.
        XmlNodeList nodes = XmlDoc.GetElementsByTagName("r");

        foreach (XmlNode node in nodes)
        {
            XmlElement elem = node as XmlElement;
            if (elem == null)
                continue;

            PVPReward reward = new PVPReward();

            reward.rank0 = XmlLoad.convertInt(elem.GetAttribute("rank0"));
            // Rows with rank0 above 5000 are skipped; the rows after them are still read.
            if (reward.rank0 > 5000)				// 5000以上的排名不从这边获取数据
                continue;
            reward.rank1 = XmlLoad.convertInt(elem.GetAttribute("rank1"));


            int type0 = XmlLoad.convertInt(elem.GetAttribute("g0"));
            int count0 = XmlLoad.convertInt(elem.GetAttribute("gn0"));
            // Each of the three awards is created and added whether or not its attributes are
            // present in the row.
            TaskAward award0 = new TaskAward();
            award0.count = count0;
            award0.type = type0;

            int type1 = XmlLoad.convertInt(elem.GetAttribute("g1"));
            int count1 = XmlLoad.convertInt(elem.GetAttribute("gn1"));
            TaskAward award1 = new TaskAward();
            award1.count = count1;
            award1.type = type1;

            // The third award reads g3/gn3/gx3 rather than g2, and it is the only one given an
            // itemId; the other two keep that field's default.
            int type2 = XmlLoad.convertInt(elem.GetAttribute("g3"));
            int count2 = XmlLoad.convertInt(elem.GetAttribute("gn3"));
            int itemId = XmlLoad.convertInt(elem.GetAttribute("gx3"));
            TaskAward award2 = new TaskAward();
            award2.count = count2;
            award2.type = type2;
            award2.itemId = itemId;

            // The order is fixed: indexes 0, 1 and 2 hold the g0, g1 and g3 awards.
            reward.awardList = new List<TaskAward>();
            reward.awardList.Add(award0);
            reward.awardList.Add(award1);
            reward.awardList.Add(award2);
            PVPRewardList.Add(reward);
        }
    }
}
