/*
 * Reads config/Common/rankBonus and files each row's ranking reward into one of three static lists
 * by its genre value: power, level or PvE level. Each row becomes a RankRewardInfo holding its
 * rank and up to three awards taken from the reward1 to reward3 attributes. load never clears the
 * lists, so calling it again appends a second copy of every row.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Xml;



public class RankRewardConfig
{
    public static List<RankRewardInfo> powerRankList = new List<RankRewardInfo>();
    public static List<RankRewardInfo> levelRankList = new List<RankRewardInfo>();
    public static List<RankRewardInfo> pveLevelRankList = new List<RankRewardInfo>();

    public static void load()
    {
        XmlDocument xmlDoc = XmlLoad.resourceXmlLoad("config/Common/rankBonus");

        XmlNodeList xmlList = xmlDoc.GetElementsByTagName("row");
        foreach (XmlNode xe in xmlList)
        {
            XmlElement element = xe as XmlElement;
            if (element == null)
            {
                continue;
            }
            RankRewardInfo rankInfo = new RankRewardInfo();
            rankInfo.rank       = XmlLoad.convertInt(element.GetAttribute("ranking"));
            // genre is cast straight to RankRewardFlag with no range check; a value outside the
            // three handled flags is still parsed but lands in no list, as the switch below has no
            // default.
            rankInfo.flag       = (RankRewardFlag)XmlLoad.convertInt(element.GetAttribute("genre"));
            // Each reward attribute is "type,itemId,count", e.g. "2,1005,10" gives type 2, item
            // 1005, count 10; it needs at least three comma-separated parts or the indexing
            // throws, and parts beyond the third are ignored. An empty attribute adds no award, so
            // awardList keeps file order among the rewards that are present.
            string bonus1Str = element.GetAttribute("reward1");
            if (!string.IsNullOrEmpty(bonus1Str))
            {
                string[] strArray = bonus1Str.Split(',');
                TaskAward award = new TaskAward();
                award.type = XmlLoad.convertInt(strArray[0]);
                award.itemId = XmlLoad.convertInt(strArray[1]);
                award.count = XmlLoad.convertInt(strArray[2]);
                rankInfo.awardList.Add(award);
            }
            string bonus2Str = element.GetAttribute("reward2");
            if (!string.IsNullOrEmpty(bonus2Str))
            {
                string[] strArray = bonus2Str.Split(',');
                TaskAward award = new TaskAward();
                award.type = XmlLoad.convertInt(strArray[0]);
                award.itemId = XmlLoad.convertInt(strArray[1]);
                award.count = XmlLoad.convertInt(strArray[2]);
                rankInfo.awardList.Add(award);
            }
            string bonus3Str = element.GetAttribute("reward3");
            if (!string.IsNullOrEmpty(bonus3Str))
            {
                string[] strArray = bonus3Str.Split(',');
                TaskAward award = new TaskAward();
                award.type       = XmlLoad.convertInt(strArray[0]);
                award.itemId     = XmlLoad.convertInt(strArray[1]);
                award.count      = XmlLoad.convertInt(strArray[2]);
                rankInfo.awardList.Add(award);
            }


            switch (rankInfo.flag)
            {
                case RankRewardFlag.power:
                    powerRankList.Add(rankInfo);
                    break;
                case RankRewardFlag.level:
                    levelRankList.Add(rankInfo);
                    break;
                case RankRewardFlag.pveLevel:
                    pveLevelRankList.Add(rankInfo);
                    break;
            }
        }
    }
}
