/*
 * Loads entries from the foreshow config and picks one to show for the current player and time.
 * getForeshowInfo tries the level rule first and falls back to the time rule only when no entry is
 * above the player's level. Both rules scan entries in file order and return the first match.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Xml;

public class ForeshowInfo
{
    public int level;
    public int week;
    public int time;
    public string desc;
    public string spriteName;
    public ForeshowInfo()
    {
    }
}

public class ForeshowConfig
{
    public ForeshowConfig()
    {
    }

    static List<ForeshowInfo> foreshowInfoList = new List<ForeshowInfo>();
    public static void load()
    {
        XmlDocument doc = XmlLoad.resourceXmlLoad("config/Common/foreshow");
        XmlElement root = doc.DocumentElement;
        foreach (XmlNode node in root)
        {
            XmlElement element = node as XmlElement;
            if (element == null) continue;
            ForeshowInfo info = new ForeshowInfo();
            info.level = XmlLoad.convertInt(element.GetAttribute("level"));
            string desc = element.GetAttribute("desc");
            info.desc = UIFunc.LoadConfigNewline(desc);
            info.spriteName = element.GetAttribute("icon");
            string time = element.GetAttribute("time");
            if (!string.IsNullOrEmpty(time))
            {
                // time is read as "week,seconds"; without it week and time stay 0, and a time of 0
                // never matches in getForeshowInfoByTime.
                string[] strList = time.Split(',');
                info.week = XmlLoad.convertInt(strList[0]);
                info.time = XmlLoad.convertInt(strList[1]);
            }
            foreshowInfoList.Add(info);
        }
    }
    public static ForeshowInfo getForeshowInfo() {
        ForeshowInfo info = getForeshowInfoByLv();
        if (info == null) {
            info = getForeshowInfoByTime();
        }
        return info;
    }
    /// <summary>
    /// Returns the first entry whose level is strictly greater than the player's level, so file
    /// order matters: with levels 10 and 20 and a player at 15, the entry for 20 is returned.
    /// </summary>
    private static ForeshowInfo getForeshowInfoByLv() {
        int lv = Player.getPlayBaseInfo().lv;
        for (int i = 0; i < foreshowInfoList.Count; i++) {
            if (lv< foreshowInfoList[i].level) {
                return foreshowInfoList[i];
            }
        }
        return null;
    }
    /// <summary>
    /// DayOfWeek counts Sunday as 0 through Saturday as 6, and the seconds since midnight ignore
    /// the current second. An entry matches when its time is later than now and its week is -1 (any
    /// day) or today. At Tuesday 14:30, day is 2 and second is 52200, so an entry with "2,72000"
    /// matches.
    /// </summary>
    private static ForeshowInfo getForeshowInfoByTime() {
        DateTime currentDate = DateTime.Now;
        int day = (int)currentDate.DayOfWeek;
        int second = currentDate.Hour * 3600 + currentDate.Minute * 60;
        for (int i = 0; i < foreshowInfoList.Count; i++) {
            if (second < foreshowInfoList[i].time) {
                if (foreshowInfoList[i].week == -1) {
                    return foreshowInfoList[i];
                }
                if (foreshowInfoList[i].week == day) {
                    return foreshowInfoList[i];
                }
            }
        }
        return null;
    }
}
