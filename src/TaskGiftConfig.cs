/*
 * Loads task gift rows from the taskgift XML into a static list. Each gift gets an id, a score
 * from "value", a flag reset to 0 and up to four awards from reward0 to reward3. Once every row is
 * in, each gift's slider is computed by convertSlider from its id minus one, which assumes ids run
 * from 1 in list order.
 */
using System;
using System.Xml;
using System.Collections.Generic;

public class TaskGift
{
    public int id;
    public int score;
    public int flag;//是否领取过0是没有领取1是领取2是没得领取
    public float slider;
    public List<TaskAward> awardList = new List<TaskAward>();
}

public class TaskGiftConfig
{
    /// <summary>
    /// Public and static, and load only appends to it, so calling load twice doubles the entries.
    /// </summary>
    public static List<TaskGift> TaskGiftList = new List<TaskGift>();
    public static void load()
    {
        XmlDocument xml = XmlLoad.resourceXmlLoad("config/Common/taskgift");
        XmlNodeList xml_root = xml.GetElementsByTagName("row");
        foreach (XmlNode node in xml_root)
        {
            var elem = node as XmlElement;
            if (elem == null)
            {
                continue;
            }

            TaskGift task = new TaskGift();
            task.id = XmlLoad.convertInt(elem.GetAttribute("id"));
            task.score = XmlLoad.convertInt(elem.GetAttribute("value"));
            task.flag = 0;
            string reward0 = elem.GetAttribute("reward0");

            if (!String.IsNullOrEmpty(reward0))
            {
                // Each reward is "type,itemId,count"; "1,2001,5" gives type 1, item 2001 and count
                // 5. Fewer than three parts throw IndexOutOfRangeException, and extra parts are
                // ignored.
                string[] awardArr = reward0.Split(',');
                TaskAward award = new TaskAward();
                award.type = XmlLoad.convertInt(awardArr[0]);
                award.itemId = XmlLoad.convertInt(awardArr[1]);
                award.count = XmlLoad.convertInt(awardArr[2]);
                task.awardList.Add(award);
            }
            string reward1 = elem.GetAttribute("reward1");
            if (!String.IsNullOrEmpty(reward1))
            {
                string[] awardArr = reward1.Split(',');
                TaskAward award = new TaskAward();
                award.type = XmlLoad.convertInt(awardArr[0]);
                award.itemId = XmlLoad.convertInt(awardArr[1]);
                award.count = XmlLoad.convertInt(awardArr[2]);
                task.awardList.Add(award);
            }
            string reward2 = elem.GetAttribute("reward2");
            if (!String.IsNullOrEmpty(reward2))
            {
                string[] awardArr = reward2.Split(',');
                TaskAward award = new TaskAward();
                award.type = XmlLoad.convertInt(awardArr[0]);
                award.itemId = XmlLoad.convertInt(awardArr[1]);
                award.count = XmlLoad.convertInt(awardArr[2]);
                task.awardList.Add(award);
            }
            string reward3 = elem.GetAttribute("reward3");
            if (!String.IsNullOrEmpty(reward3))
            {
                string[] awardArr = reward3.Split(',');
                TaskAward award = new TaskAward();
                award.type = XmlLoad.convertInt(awardArr[0]);
                award.itemId = XmlLoad.convertInt(awardArr[1]);
                award.count = XmlLoad.convertInt(awardArr[2]);
                task.awardList.Add(award);
            }
            TaskGiftList.Add(task);
        }

        // This runs only after every row is loaded, because convertSlider reads the final count
        // and the last gift's score. Gift id 3 reads list position 2.
        foreach (TaskGift t in TaskGiftList)
        {
            t.slider = convertSlider(t.id - 1);
        }
    }

    /// <summary>
    /// Returns a gift's score gap from the previous gift divided by the average gap t, or the first
    /// gift's score divided by t. An index outside the list returns 1. With scores 10, 40, 60 and
    /// 100, t is 25, so index 0 gives 0.4, index 1 gives 1.2 and index 3 gives 1.6.
    /// </summary>
    public static float convertSlider(int index)
    {
        int last = TaskGiftList.Count - 1;
        // Integer division truncates, so scores ending at 100 over 3 gifts give t 33. A last score
        // below the count makes t 0, and the float division then yields infinity or NaN.
        int t =TaskGiftList[last].score / TaskGiftList.Count;

        for (int i = 0; i < TaskGiftList.Count; i++)
        {
            if (index == i && i == 0)
            {
                return ((float)TaskGiftList[i].score / (float)t);
            }
            else if (index == i)
            {
                return ((float)(TaskGiftList[i].score - TaskGiftList[i - 1].score) / (float)t);
            }
        }
        return 1f;
    }
}
