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
    /// Rows are appended in file order and never cleared, so repeated loads duplicate entries.
    /// </summary>
    public static List<PVPReward> PVPRewardList = new List<PVPReward>();

    public static void load()
    {
        XmlDocument XmlDoc = XmlLoad.resourceXmlLoad("config/Common/pvpbonus");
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


            int p0 = XmlLoad.convertInt(elem.GetAttribute("g0"));
            int v0 = XmlLoad.convertInt(elem.GetAttribute("gn0"));
            TaskAward a0 = new TaskAward();
            a0.count = v0;
            a0.type = p0;

            int p1 = XmlLoad.convertInt(elem.GetAttribute("g1"));
            int v1 = XmlLoad.convertInt(elem.GetAttribute("gn1"));
            TaskAward a1 = new TaskAward();
            a1.count = v1;
            a1.type = p1;

            int p2 = XmlLoad.convertInt(elem.GetAttribute("g3"));
            int v2 = XmlLoad.convertInt(elem.GetAttribute("gn3"));
            int item = XmlLoad.convertInt(elem.GetAttribute("gx3"));
            TaskAward a2 = new TaskAward();
            a2.count = v2;
            a2.type = p2;
            a2.itemId = item;

            // Each reward always holds exactly three awards in this fixed order, built from
            // whatever the row holds.
            reward.awardList = new List<TaskAward>();
            reward.awardList.Add(a0);
            reward.awardList.Add(a1);
            reward.awardList.Add(a2);
            PVPRewardList.Add(reward);
        }
    }
}
