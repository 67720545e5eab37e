/*
 * Parses the explore XML config into a static list of ExploreInfo records, one per m element, and
 * answers lookups against that list. load must run first: it fills ExploreInfoList, which
 * getExploreInfo scans by map id. The band, level-weight and rare-weight helpers read through the
 * ExploreInfo they are given. getExploreAwardShow chains these steps: it finds the entry for a map
 * and picks the drop band that holds a percent value. It then adds the level and rare weights to
 * each drop's percent, removes drops that end at zero or below, and returns the remaining awards
 * sorted by their base percent.
 */
using System;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// Holds only static state and methods; the instance constructor does nothing, so instances carry
/// no data.
/// </summary>
public class ExploreConfig
{
    public ExploreConfig()
    {
    }
    /// <summary>
    /// Shared store filled by load and read by every lookup here; being public and static, other
    /// code can also see or change it. Entries keep file order and lookups return the first match,
    /// so with duplicate mapid values only the earliest entry counts.
    /// </summary>
    public static List<ExploreInfo> ExploreInfoList = new List<ExploreInfo>();
    /// <summary>
    /// 加载奇遇
    /// </summary>
    public static void load()
    {
        // Each call appends to ExploreInfoList without clearing it first, so a second call adds a
        // second copy of every map and getExploreInfo keeps returning the first copy.
        XmlDocument exploreXML = XmlLoad.resourceXmlLoad("config/Common/explore");
        // GetElementsByTagName matches m elements at any depth in the document, not only direct
        // children of the root, and yields them in document order.
        XmlNodeList mapNodes = exploreXML.GetElementsByTagName("m");
        foreach (XmlNode node in mapNodes)
        {
            // The cast and check skip any node that is not an element; each surviving element
            // becomes exactly one ExploreInfo, even when every optional attribute is absent.
            XmlElement element = node as XmlElement;
            if (element == null) continue;
            ExploreInfo info = new ExploreInfo();
            info.name = element.GetAttribute("name");
            info.mapid = XmlLoad.convertInt(element.GetAttribute("mapid"));
            string desc = element.GetAttribute("info");
            desc = UIFunc.LoadConfigNewline(desc);
            info.desc = desc;
            info.show = XmlLoad.convertBool(element.GetAttribute("show"));
            info.mapName = element.GetAttribute("battlepic");
            // Optional attributes all follow one pattern. XmlElement.GetAttribute returns an empty
            // string for a missing attribute, so the IsNullOrEmpty test leaves lvlimit unset when
            // it is absent. When present it must hold at least two comma-separated values, and
            // extra values are ignored: "10,40" gives levelMin 10 and levelMax 40. Fewer values
            // throw IndexOutOfRangeException, which aborts the rest of load.
            string limitStr = element.GetAttribute("lvlimit");
            string[] lvlimitStr;
            if (!string.IsNullOrEmpty(limitStr))
            {
                lvlimitStr = limitStr.Split(',');
                info.lvlimit = new ExploreLvlimit();
                info.lvlimit.levelMin = XmlLoad.convertInt(lvlimitStr[0]);
                info.lvlimit.levelMax = XmlLoad.convertInt(lvlimitStr[1]);
            }
            // Same two-value layout as lvlimit: "a,b" fills typeMin then typeMax, and the object
            // is created only when the attribute is present.
            string typelimit = element.GetAttribute("typelimit");
            string[] typelimitStr;
            if (!string.IsNullOrEmpty(typelimit))
            {
                typelimitStr = typelimit.Split(',');
                info.typelimit = new ExploreTypelimit();
                info.typelimit.typeMin = XmlLoad.convertInt(typelimitStr[0]);
                info.typelimit.typeMax = XmlLoad.convertInt(typelimitStr[1]);
            }
            // enterlimit needs three values, read as award type, item id and count in that order;
            // for example "2,500,1" yields type 2, itemId 500, count 1. Without the attribute,
            // award stays unset.
            string enterlimit = element.GetAttribute("enterlimit");
            string[] enterlimitStr;
            if (!string.IsNullOrEmpty(enterlimit))
            {
                enterlimitStr = enterlimit.Split(',');
                info.award = new TaskAward();
                info.award.type = XmlLoad.convertInt(enterlimitStr[0]);
                info.award.itemId = XmlLoad.convertInt(enterlimitStr[1]);
                info.award.count = XmlLoad.convertInt(enterlimitStr[2]);
            }
            // monster takes any number of comma-separated ids, each becoming one jobList entry in
            // the same order. Unlike timeList below, jobList is created only when the attribute is
            // present, so readers must allow for it being unset.
            string monster = element.GetAttribute("monster");
            string[] monsterStr;
            if (!string.IsNullOrEmpty(monster))
            {
                monsterStr = monster.Split(',');
                info.jobList = new List<int>();
                for (var j = 0; j < monsterStr.Length; j++)
                {
                    info.jobList.Add(XmlLoad.convertInt(monsterStr[j]));
                }
            }
            // timeList is always created, so it is never null after load, though it may be empty.
            // Slots time1 through time5 are read in order, and each present slot adds one
            // ExploreTimeCount. A missing slot is skipped rather than leaving a gap, so with only
            // time1 and time3 present, list index 1 holds the time3 values.
            info.timeList = new List<ExploreTimeCount>();
            string time1 = element.GetAttribute("time1");
            string[] str;
            ExploreTimeCount count;
            if (!string.IsNullOrEmpty(time1))
            {
                str = time1.Split(',');
                count = new ExploreTimeCount();
                // Values are read as time then count: "300,2" gives time 300 and count 2.
                count.time = XmlLoad.convertInt(str[0]);
                count.count = XmlLoad.convertInt(str[1]);
                info.timeList.Add(count);
            }
            string time2 = element.GetAttribute("time2");
            string[] str2;
            ExploreTimeCount count2;
            if (!string.IsNullOrEmpty(time2))
            {
                str2 = time2.Split(',');
                count2 = new ExploreTimeCount();
                count2.time = XmlLoad.convertInt(str2[0]);
                count2.count = XmlLoad.convertInt(str2[1]);
                info.timeList.Add(count2);
            }
            string time3 = element.GetAttribute("time3");
            string[] str3;
            ExploreTimeCount count3;
            if (!string.IsNullOrEmpty(time3))
            {
                str3 = time3.Split(',');
                count3 = new ExploreTimeCount();
                count3.time = XmlLoad.convertInt(str3[0]);
                count3.count = XmlLoad.convertInt(str3[1]);
                info.timeList.Add(count3);
            }
            string time4 = element.GetAttribute("time4");
            string[] str4;
            ExploreTimeCount count4;
            if (!string.IsNullOrEmpty(time4))
            {
                str4 = time4.Split(',');
                count4 = new ExploreTimeCount();
                count4.time = XmlLoad.convertInt(str4[0]);
                count4.count = XmlLoad.convertInt(str4[1]);
                info.timeList.Add(count4);
            }
            string time5 = element.GetAttribute("time5");
            string[] str5;
            ExploreTimeCount count5;
            if (!string.IsNullOrEmpty(time5))
            {
                str5 = time5.Split(',');
                count5 = new ExploreTimeCount();
                count5.time = XmlLoad.convertInt(str5[0]);
                count5.count = XmlLoad.convertInt(str5[1]);
                info.timeList.Add(count5);
            }
            // lvWeightList is always created and takes up to eight rows from lvweight1 to
            // lvweight8, with skipped slots closing up as in timeList. Each row needs three
            // values: min level, max level, weight. getLvWeight returns the weight of the first
            // row whose inclusive range contains a level, so row order here decides overlaps.
            info.lvWeightList = new List<ExploreLvWeight>();
            string lv1 = element.GetAttribute("lvweight1");
            string[] lvs;
            ExploreLvWeight lvw;
            if (!string.IsNullOrEmpty(lv1))
            {
                lvs = lv1.Split(',');
                lvw = new ExploreLvWeight();
                // For example "1,20,5" gives levelMin 1, levelMax 20 and weight 5, so levels 1
                // through 20 map to weight 5.
                lvw.levelMin = XmlLoad.convertInt(lvs[0]);
                lvw.levelMax = XmlLoad.convertInt(lvs[1]);
                lvw.weight = XmlLoad.convertInt(lvs[2]);
                info.lvWeightList.Add(lvw);
            }
            string lv2 = element.GetAttribute("lvweight2");
            string[] lvs2;
            ExploreLvWeight lvw2;
            if (!string.IsNullOrEmpty(lv2))
            {
                lvs2 = lv2.Split(',');
                lvw2 = new ExploreLvWeight();
                lvw2.levelMin = XmlLoad.convertInt(lvs2[0]);
                lvw2.levelMax = XmlLoad.convertInt(lvs2[1]);
                lvw2.weight = XmlLoad.convertInt(lvs2[2]);
                info.lvWeightList.Add(lvw2);
            }
            string lv3 = element.GetAttribute("lvweight3");
            string[] lvs3;
            ExploreLvWeight lvw3;
            if (!string.IsNullOrEmpty(lv3))
            {
                lvs3 = lv3.Split(',');
                lvw3 = new ExploreLvWeight();
                lvw3.levelMin = XmlLoad.convertInt(lvs3[0]);
                lvw3.levelMax = XmlLoad.convertInt(lvs3[1]);
                lvw3.weight = XmlLoad.convertInt(lvs3[2]);
                info.lvWeightList.Add(lvw3);
            }
            string lv4 = element.GetAttribute("lvweight4");
            string[] lvs4;
            ExploreLvWeight lvw4;
            if (!string.IsNullOrEmpty(lv4))
            {
                lvs4 = lv4.Split(',');
                lvw4 = new ExploreLvWeight();
                lvw4.levelMin = XmlLoad.convertInt(lvs4[0]);
                lvw4.levelMax = XmlLoad.convertInt(lvs4[1]);
                lvw4.weight = XmlLoad.convertInt(lvs4[2]);
                info.lvWeightList.Add(lvw4);
            }
            string lv5 = element.GetAttribute("lvweight5");
            string[] lvs5;
            ExploreLvWeight lvw5;
            if (!string.IsNullOrEmpty(lv5))
            {
                lvs5 = lv5.Split(',');
                lvw5 = new ExploreLvWeight();
                lvw5.levelMin = XmlLoad.convertInt(lvs5[0]);
                lvw5.levelMax = XmlLoad.convertInt(lvs5[1]);
                lvw5.weight = XmlLoad.convertInt(lvs5[2]);
                info.lvWeightList.Add(lvw5);
            }
            string lv6 = element.GetAttribute("lvweight6");
            string[] lvs6;
            ExploreLvWeight lvw6;
            if (!string.IsNullOrEmpty(lv6))
            {
                lvs6 = lv6.Split(',');
                lvw6 = new ExploreLvWeight();
                lvw6.levelMin = XmlLoad.convertInt(lvs6[0]);
                lvw6.levelMax = XmlLoad.convertInt(lvs6[1]);
                lvw6.weight = XmlLoad.convertInt(lvs6[2]);
                info.lvWeightList.Add(lvw6);
            }
            string lv7 = element.GetAttribute("lvweight7");
            string[] lvs7;
            ExploreLvWeight lvw7;
            if (!string.IsNullOrEmpty(lv7))
            {
                lvs7 = lv7.Split(',');
                lvw7 = new ExploreLvWeight();
                lvw7.levelMin = XmlLoad.convertInt(lvs7[0]);
                lvw7.levelMax = XmlLoad.convertInt(lvs7[1]);
                lvw7.weight = XmlLoad.convertInt(lvs7[2]);
                info.lvWeightList.Add(lvw7);
            }
            string lv8 = element.GetAttribute("lvweight8");
            string[] lvs8;
            ExploreLvWeight lvw8;
            if (!string.IsNullOrEmpty(lv8))
            {
                lvs8 = lv8.Split(',');
                lvw8 = new ExploreLvWeight();
                lvw8.levelMin = XmlLoad.convertInt(lvs8[0]);
                lvw8.levelMax = XmlLoad.convertInt(lvs8[1]);
                lvw8.weight = XmlLoad.convertInt(lvs8[2]);
                info.lvWeightList.Add(lvw8);
            }
            // rawWeightList is always created and takes up to five rows from raweight1 to
            // raweight5, each read as rare value then weight. getRareWeight matches the rare value
            // exactly, so "3,10" gives weight 10 for rare 3 only.
            info.rawWeightList = new List<ExploreRareWeight>();
            string raw1 = element.GetAttribute("raweight1");
            string[] raws;
            ExploreRareWeight raww;
            if (!string.IsNullOrEmpty(raw1))
            {
                raws = raw1.Split(',');
                raww = new ExploreRareWeight();
                raww.rare = XmlLoad.convertInt(raws[0]);
                raww.weight = XmlLoad.convertInt(raws[1]);
                info.rawWeightList.Add(raww);
            }
            string raw2 = element.GetAttribute("raweight2");
            string[] raws2;
            ExploreRareWeight raww2;
            if (!string.IsNullOrEmpty(raw2))
            {
                raws2 = raw2.Split(',');
                raww2 = new ExploreRareWeight();
                raww2.rare = XmlLoad.convertInt(raws2[0]);
                raww2.weight = XmlLoad.convertInt(raws2[1]);
                info.rawWeightList.Add(raww2);
            }
            string raw3 = element.GetAttribute("raweight3");
            string[] raws3;
            ExploreRareWeight raww3;
            if (!string.IsNullOrEmpty(raw3))
            {
                raws3 = raw3.Split(',');
                raww3 = new ExploreRareWeight();
                raww3.rare = XmlLoad.convertInt(raws3[0]);
                raww3.weight = XmlLoad.convertInt(raws3[1]);
                info.rawWeightList.Add(raww3);
            }
            string raw4 = element.GetAttribute("raweight4");
            string[] raws4;
            ExploreRareWeight raww4;
            if (!string.IsNullOrEmpty(raw4))
            {
                raws4 = raw4.Split(',');
                raww4 = new ExploreRareWeight();
                raww4.rare = XmlLoad.convertInt(raws4[0]);
                raww4.weight = XmlLoad.convertInt(raws4[1]);
                info.rawWeightList.Add(raww4);
            }
            string raw5 = element.GetAttribute("raweight5");
            if (!string.IsNullOrEmpty(raw5))
            {
                string[] raws5 = raw5.Split(',');
                ExploreRareWeight raww5 = new ExploreRareWeight();
                raww5.rare = XmlLoad.convertInt(raws5[0]);
                raww5.weight = XmlLoad.convertInt(raws5[1]);
                info.rawWeightList.Add(raww5);
            }
            // Drop bands come from the direct child elements of this m element, not from its
            // attributes. percentList is always created and gets one ExplorePercent per child
            // element, in document order, whether or not that child has a percent attribute.
            info.percentList = new List<ExplorePercent>();
            foreach (XmlNode pNode in node.ChildNodes)
            {
                XmlElement pEle = pNode as XmlElement;
                if (pEle == null) continue;
                ExplorePercent percent = new ExplorePercent();
                // percent holds an inclusive band "min,max"; without it, percentMin and percentMax
                // keep the values a new ExplorePercent starts with.
                string p = pEle.GetAttribute("percent");
                string[] pStr;
                if (!string.IsNullOrEmpty(p))
                {
                    pStr = p.Split(',');
                    percent.percentMin = XmlLoad.convertInt(pStr[0]);
                    percent.percentMax = XmlLoad.convertInt(pStr[1]);
                }
                // Up to eleven drop slots, drop1 to drop11, are read in order; each present slot
                // adds one DropPercent, and absent ones are skipped, so the list has no gaps.
                percent.dropPercentList = new List<DropPercent>();
                string drop1 = pEle.GetAttribute("drop1");
                string[] dropStr;
                DropPercent dropPercent;
                if (!string.IsNullOrEmpty(drop1))
                {
                    dropStr = drop1.Split(',');
                    dropPercent = new DropPercent();
                    dropPercent.award = new TaskAward();
                    dropPercent.award.type = XmlLoad.convertInt(dropStr[0]);
                    dropPercent.award.itemId = XmlLoad.convertInt(dropStr[1]);
                    // The field order in a drop string is type, item id, percent, count: index 3
                    // goes to count and index 2 to percent. For example "1,1001,30,5" gives type
                    // 1, itemId 1001, percent 30, count 5. Each drop string therefore needs at
                    // least four values.
                    dropPercent.award.count = XmlLoad.convertInt(dropStr[3]);
                    dropPercent.percent = XmlLoad.convertInt(dropStr[2]);
                    percent.dropPercentList.Add(dropPercent);
                }
                string drop2 = pEle.GetAttribute("drop2");
                string[] dropStr2;
                DropPercent dropPercent2;
                if (!string.IsNullOrEmpty(drop2))
                {
                    dropStr2 = drop2.Split(',');
                    dropPercent2 = new DropPercent();
                    dropPercent2.award = new TaskAward();
                    dropPercent2.award.type = XmlLoad.convertInt(dropStr2[0]);
                    dropPercent2.award.itemId = XmlLoad.convertInt(dropStr2[1]);
                    dropPercent2.award.count = XmlLoad.convertInt(dropStr2[3]);
                    dropPercent2.percent = XmlLoad.convertInt(dropStr2[2]);
                    percent.dropPercentList.Add(dropPercent2);
                }
                string drop3 = pEle.GetAttribute("drop3");
                string[] dropStr3;
                DropPercent dropPercent3;
                if (!string.IsNullOrEmpty(drop3))
                {
                    dropStr3 = drop3.Split(',');
                    dropPercent3 = new DropPercent();
                    dropPercent3.award = new TaskAward();
                    dropPercent3.award.type = XmlLoad.convertInt(dropStr3[0]);
                    dropPercent3.award.itemId = XmlLoad.convertInt(dropStr3[1]);
                    dropPercent3.award.count = XmlLoad.convertInt(dropStr3[3]);
                    dropPercent3.percent = XmlLoad.convertInt(dropStr3[2]);
                    percent.dropPercentList.Add(dropPercent3);
                }
                string drop4 = pEle.GetAttribute("drop4");
                string[] dropStr4;
                DropPercent dropPercent4;
                if (!string.IsNullOrEmpty(drop4))
                {
                    dropStr4 = drop4.Split(',');
                    dropPercent4 = new DropPercent();
                    dropPercent4.award = new TaskAward();
                    dropPercent4.award.type = XmlLoad.convertInt(dropStr4[0]);
                    dropPercent4.award.itemId = XmlLoad.convertInt(dropStr4[1]);
                    dropPercent4.award.count = XmlLoad.convertInt(dropStr4[3]);
                    dropPercent4.percent = XmlLoad.convertInt(dropStr4[2]);
                    percent.dropPercentList.Add(dropPercent4);
                }
                string drop5 = pEle.GetAttribute("drop5");
                string[] dropStr5;
                DropPercent dropPercent5;
                if (!string.IsNullOrEmpty(drop5))
                {
                    dropStr5 = drop5.Split(',');
                    dropPercent5 = new DropPercent();
                    dropPercent5.award = new TaskAward();
                    dropPercent5.award.type = XmlLoad.convertInt(dropStr5[0]);
                    dropPercent5.award.itemId = XmlLoad.convertInt(dropStr5[1]);
                    dropPercent5.award.count = XmlLoad.convertInt(dropStr5[3]);
                    dropPercent5.percent = XmlLoad.convertInt(dropStr5[2]);
                    percent.dropPercentList.Add(dropPercent5);
                }
                string drop6 = pEle.GetAttribute("drop6");
                string[] dropStr6;
                DropPercent dropPercent6;
                if (!string.IsNullOrEmpty(drop6))
                {
                    dropStr6 = drop6.Split(',');
                    dropPercent6 = new DropPercent();
                    dropPercent6.award = new TaskAward();
                    dropPercent6.award.type = XmlLoad.convertInt(dropStr6[0]);
                    dropPercent6.award.itemId = XmlLoad.convertInt(dropStr6[1]);
                    dropPercent6.award.count = XmlLoad.convertInt(dropStr6[3]);
                    dropPercent6.percent = XmlLoad.convertInt(dropStr6[2]);
                    percent.dropPercentList.Add(dropPercent6);
                }
                string drop7 = pEle.GetAttribute("drop7");
                string[] dropStr7;
                DropPercent dropPercent7;
                if (!string.IsNullOrEmpty(drop7))
                {
                    dropStr7 = drop7.Split(',');
                    dropPercent7 = new DropPercent();
                    dropPercent7.award = new TaskAward();
                    dropPercent7.award.type = XmlLoad.convertInt(dropStr7[0]);
                    dropPercent7.award.itemId = XmlLoad.convertInt(dropStr7[1]);
                    dropPercent7.award.count = XmlLoad.convertInt(dropStr7[3]);
                    dropPercent7.percent = XmlLoad.convertInt(dropStr7[2]);
                    percent.dropPercentList.Add(dropPercent7);
                }
                string drop8 = pEle.GetAttribute("drop8");
                string[] dropStr8;
                DropPercent dropPercent8;
                if (!string.IsNullOrEmpty(drop8))
                {
                    dropStr8 = drop8.Split(',');
                    dropPercent8 = new DropPercent();
                    dropPercent8.award = new TaskAward();
                    dropPercent8.award.type = XmlLoad.convertInt(dropStr8[0]);
                    dropPercent8.award.itemId = XmlLoad.convertInt(dropStr8[1]);
                    dropPercent8.award.count = XmlLoad.convertInt(dropStr8[3]);
                    dropPercent8.percent = XmlLoad.convertInt(dropStr8[2]);
                    percent.dropPercentList.Add(dropPercent8);
                }
                string drop9 = pEle.GetAttribute("drop9");
                string[] dropStr9;
                DropPercent dropPercent9;
                if (!string.IsNullOrEmpty(drop9))
                {
                    dropStr9 = drop9.Split(',');
                    dropPercent9 = new DropPercent();
                    dropPercent9.award = new TaskAward();
                    dropPercent9.award.type = XmlLoad.convertInt(dropStr9[0]);
                    dropPercent9.award.itemId = XmlLoad.convertInt(dropStr9[1]);
                    dropPercent9.award.count = XmlLoad.convertInt(dropStr9[3]);
                    dropPercent9.percent = XmlLoad.convertInt(dropStr9[2]);
                    percent.dropPercentList.Add(dropPercent9);
                }
                string drop10 = pEle.GetAttribute("drop10");
                string[] dropStr10;
                DropPercent dropPercent10;
                if (!string.IsNullOrEmpty(drop10))
                {
                    dropStr10 = drop10.Split(',');
                    dropPercent10 = new DropPercent();
                    dropPercent10.award = new TaskAward();
                    dropPercent10.award.type = XmlLoad.convertInt(dropStr10[0]);
                    dropPercent10.award.itemId = XmlLoad.convertInt(dropStr10[1]);
                    dropPercent10.award.count = XmlLoad.convertInt(dropStr10[3]);
                    dropPercent10.percent = XmlLoad.convertInt(dropStr10[2]);
                    percent.dropPercentList.Add(dropPercent10);
                }
                string drop11 = pEle.GetAttribute("drop11");
                if (!string.IsNullOrEmpty(drop11))
                {
                    string[] dropStr11 = drop11.Split(',');
                    DropPercent dropPercent11 = new DropPercent();
                    dropPercent11.award = new TaskAward();
                    dropPercent11.award.type = XmlLoad.convertInt(dropStr11[0]);
                    dropPercent11.award.itemId = XmlLoad.convertInt(dropStr11[1]);
                    dropPercent11.award.count = XmlLoad.convertInt(dropStr11[3]);
                    dropPercent11.percent = XmlLoad.convertInt(dropStr11[2]);
                    percent.dropPercentList.Add(dropPercent11);
                }
                // The band is added even when it has no drops; for a percent in such a band,
                // getExploreAwardShow returns an empty list rather than null.
                info.percentList.Add(percent);
            }
            // The entry is appended only after all its attributes and children parse; an exception
            // part-way through leaves earlier maps loaded and this one missing.
            ExploreInfoList.Add(info);
        }
    }
    /// <summary>
    /// Linear scan in load order; returns the first entry whose mapid equals mapId, or null when
    /// none matches or load has not run.
    /// </summary>
    public static ExploreInfo getExploreInfo(int mapId)
    {
        foreach (ExploreInfo info in ExploreInfoList)
        {
            if (info.mapid == mapId)
            {
                return info;
            }
        }
        return null;
    }
    /// <summary>
    /// info must be non-null. Bands are checked in document order with both ends inclusive, so with
    /// bands 0-50 and 50-100 a percent of 50 returns the first band's drops. Returns null when no
    /// band contains the value. The returned list is the stored one, so changing it changes the
    /// loaded config.
    /// </summary>
    public static List<DropPercent> getDropPercentList(ExploreInfo info, int percent)
    {
        foreach (ExplorePercent band in info.percentList)
        {
            if (percent >= band.percentMin && percent <= band.percentMax)
            {
                return band.dropPercentList;
            }
        }
        return null;
    }
    /// <summary>
    /// Returns the weight of the first row whose inclusive range holds level, or 0 when none does,
    /// which then adds nothing in getExploreAwardShow.
    /// </summary>
    public static int getLvWeight(ExploreInfo info, int level)
    {
        foreach (ExploreLvWeight lvw in info.lvWeightList)
        {
            if (level >= lvw.levelMin && level <= lvw.levelMax)
            {
                return lvw.weight;
            }
        }
        return 0;
    }
    /// <summary>
    /// Exact match on rare; the first matching row wins, and 0 is returned when no row matches.
    /// </summary>
    public static int getRareWeight(ExploreInfo info, int rare)
    {
        foreach (ExploreRareWeight rareWeight in info.rawWeightList)
        {
            if (rare == rareWeight.rare)
            {
                return rareWeight.weight;
            }
        }
        return 0;
    }
    /// <summary>
    /// Returns null when mapId is unknown or no band contains percent, but an empty list when a
    /// band matches and every drop is filtered out, so callers can tell these cases apart.
    /// </summary>
    public static List<TaskAward> getExploreAwardShow(int mapId, int percent, int level, int rare)
    {
        List<TaskAward> awardList = new List<TaskAward>();
        ExploreInfo info = getExploreInfo(mapId);
        if (info == null)
        {
            return null;
        }
        List<DropPercent> dropList = getDropPercentList(info, percent);
        if (dropList == null)
        {
            return null;
        }
        List<DropPercent> dropList2 = new List<DropPercent>();
        int lvWeight = getLvWeight(info, level);
        int rareWeight = getRareWeight(info, rare);
        // The two weights are summed once and added equally to every drop, so they only decide
        // which drops pass the filter below; they change neither the stored percent values nor the
        // sort order.
        int weightAdd = lvWeight + rareWeight;
        foreach (DropPercent dropPercent in dropList) 
        {
            int finalPercent = dropPercent.percent;
            finalPercent += weightAdd;
            // A drop is kept only when its adjusted value is strictly positive. Example: percents
            // 30, -5 and 10 with level weight 2 and rare weight 0 give 32, -3 and 12, so the -5
            // drop is removed. A drop with percent 0 survives only when the combined weight is
            // positive.
            if (finalPercent > 0)
            {
                dropList2.Add(dropPercent);
            }
        }
        // Sorting uses the unadjusted percent, ascending, so in the example the kept drops come
        // out as 10 then 30. List.Sort is not stable, so drops with equal percent may come out in
        // either order.
        dropList2.Sort((DropPercent t1, DropPercent t2) =>
        {
            return t1.percent - t2.percent;
        });
        // Only the award of each kept drop goes into the result; its percent is not returned.
        foreach (DropPercent dropPercent in dropList2)
        {
            awardList.Add(dropPercent.award);
        }
        return awardList;
    }
}
