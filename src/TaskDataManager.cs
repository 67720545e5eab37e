/*
 * Loads quest definitions from the config/Common/quest XML into TaskInfo objects and provides the
 * TaskAward helpers that turn a reward into display data. LoadTaskData reads each element's id,
 * text, group, task type, completion condition and up to three rewards, then stores the task both
 * in taskInfoList and under its groupId in taskDictionaries. The static TaskAward methods switch
 * on the reward type and, for items and heroes, look up ItemTable or JobTable to pick rarity,
 * frame, sprite, description, coloured name or star. SignManager also builds TaskAward objects
 * from server data and relies on the same fields.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Xml;
using Protocol;


/// <summary>
/// One quest row as parsed by LoadTaskData; that method never sets state or step, so they stay 0
/// after loading.
/// </summary>
public class TaskInfo
{
    public int id;                                  // id
    public TaskType taskType;                       // 任务类型
    public int groupId;                        // 任务组ID
    public TaskCompleteType taskCompleteType;       // 任务完成条件
    /// <summary>
    /// Filled only for condition codes 2 to 6 and 100; the other codes keep it 0.
    /// </summary>
    public int condx;                     // 任务完成条件 x
    /// <summary>
    /// Filled for codes 1 to 6 and 100; the month-card codes 101 and 102 keep it 0.
    /// </summary>
    public int neededCount;               // 任务完成条件 y
    public int state;                               // 任务状态  0 未完成 1 完成可领取 2 已领取
    public int step;                     //任务进度
    public int icon;                        // 图标
    public string name;                     // 名
    public string desc;                      // 描述
    public List<TaskAward> awardList = new List<TaskAward>();//奖励列表
    public TaskInfo()
    {
    }
};

/// <summary>
/// A reward as type, id and amount; for hero rewards itemId may hold a job id and heroData a
/// concrete hero, and the helpers below accept either.
/// </summary>
public class TaskAward
{
    public int type { get; set; }
    public int itemId { get; set; }
    public int count { get; set; }
    public HeroDataProto heroData { get; set; }//召唤宠物才有，其他时是null
    public TaskAward()
    {

    }

    /// <summary>
    /// Defaults to White. An item reward gets its configured rarity only when it is a card or card
    /// shard. A hero reward takes its job's rare value, looked up from heroData.jobId when heroData
    /// is set and from itemId otherwise. Unknown ids keep White.
    /// </summary>
    public static EquipmentRare getAwardRare(TaskAward award)
    {
        EquipmentRare ret = EquipmentRare.White;
        switch (award.type)
        { 
            case (int)RewardTypes.ItemId:
                ItemConfig itemConfig = ItemTable.getItemById(award.itemId);
                if (itemConfig != null)
                {
                    if( itemConfig.itemType == ItemType.Card || itemConfig.itemType == ItemType.CardShard)
                        ret = itemConfig.itemRare;
                }
                break;
            case (int)RewardTypes.HeroId:
                if (award.heroData != null)
                {
                    JobConfig job = JobTable.getJobById(award.heroData.jobId);
                    if (job != null)
                    {
                        ret = (EquipmentRare)job.rare;
                    }
                }
                else
                {
                    JobConfig job = JobTable.getJobById(award.itemId);
                    if (job != null)
                    {
                        ret = (EquipmentRare)job.rare;
                    }
                }
                break;
        }

        return ret;
    }

    /// <summary>
    /// Returns "None" unless a frame applies: card and card-shard items map through
    /// getRareFrameName, heroes through getQualityBGIconName, with the same hero lookup order as
    /// getAwardRare.
    /// </summary>
    public static string getAwardBorderName(TaskAward award)
    {
        string ret = "None";
        switch (award.type)
        {
            case (int)RewardTypes.ItemId:
                ItemConfig itemConfig = ItemTable.getItemById(award.itemId);
                if (itemConfig != null)
                {
                    if (itemConfig.itemType == ItemType.Card
                        || itemConfig.itemType == ItemType.CardShard)
                        ret = UIFunc.getRareFrameName((int)itemConfig.itemRare);
                }
                break;
            case (int)RewardTypes.HeroId:
                if (award.heroData != null)
                {
                    JobConfig job = JobTable.getJobById(award.heroData.jobId);
                    if (job != null)
                    {
                        ret = UIFunc.getQualityBGIconName((EquipmentRare) job.rare);
                    }
                }
                else
                {
                    JobConfig job = JobTable.getJobById(award.itemId);
                    if (job != null)
                    {
                        ret = UIFunc.getQualityBGIconName((EquipmentRare)job.rare);
                    }
                }
                break;
        }

        return ret;
    }

    /// <summary>
    /// Only card and card-shard items get a small card frame; every other reward, heroes included,
    /// gets "None".
    /// </summary>
    public static string getAwardFrameName(TaskAward award)
    {
        string ret = "None";
        switch (award.type)
        {
            case (int)RewardTypes.ItemId:
                ItemConfig itemConfig = ItemTable.getItemById(award.itemId);
                if (itemConfig != null)
                {
                    if (itemConfig.itemType == ItemType.Card
                        || itemConfig.itemType == ItemType.CardShard)
                        ret = UIFunc.getRareSmallCardFrameName((int)itemConfig.itemRare);
                }
                break;
        }

        return ret;
    }

    /// <summary>
    /// bFrame chooses between two sprite sets for currencies; many types return the same name
    /// either way, and an unlisted type yields an empty string.
    /// </summary>
    public static string getAwardSpriteName(TaskAward award, bool bFrame = true)
    {
        string ret = string.Empty;
        switch (award.type)
        {
            case (int)RewardTypes.Gold:
                if (bFrame)
                    ret = "Common_Gold";
                else
                    ret = "Reserve_Gold";
                break;
            case (int)RewardTypes.Power:
                if (bFrame)
                    ret = "Common_Power";
                else
                    ret = "Reserve_Power";
                break;
            case (int)RewardTypes.Friend:
                // With bFrame false the friend currency has no sprite, so the result stays empty.
                if (bFrame)
                    ret = "Icon_FriendlyCoins";
                break;
            case (int)RewardTypes.Crystal:
                if (bFrame)
                    ret = "Common_Diamonds";
                else
                    ret = "Reserve_Diamond";
                break;
            case (int)RewardTypes.Exp:
                if (bFrame)
                    ret = "Common_TextExp";
                else
                    ret = "Common_TextExp";
                break;
            case (int)RewardTypes.ItemId:
                ItemConfig itemConfig = ItemTable.getItemById(award.itemId);
                if (itemConfig != null)
                {
                    ret = UIFunc.getItemIconName(itemConfig);;
                }
                break;
            // Unlike getAwardRare, this tries itemId as the job id first and falls back to
            // heroData.jobId only when no job matches itemId.
            case (int)RewardTypes.HeroId:
                JobConfig job = JobTable.getJobById(award.itemId);
                if (job != null)
                {
                    ret = HeroResource.getHeroIconName(job.id); 
                }
                else if (award.heroData != null)
                {
                    job = JobTable.getJobById(award.heroData.jobId);
                    if (job != null)
                    {
                        ret = HeroResource.getHeroIconName(job.id);
                    }
                }
                break;
            case (int)RewardTypes.ExpeditionCoin:
                if (bFrame)
                    ret = "Reserve_ExpeditionMoney";
                else
                    ret = "Reserve_ExpeditionMoney";
                break;
            case (int)RewardTypes.PvpCoin:
                if (bFrame)
                    ret = "Reserve_ArenaMoney";
                else
                    ret = "Reserve_ArenaMoney";
                break;
            case (int)RewardTypes.GuildCoin:
                if (bFrame)
                    ret = "Reserve_GuildMoney";
                else
                    ret = "Reserve_GuildMoney";
                break;
            case (int)RewardTypes.FightPoint:
                if (bFrame)
                    ret = "Common_Fighting spirit1";
                else
                    ret = "Common_Fighting spirit";
                break;
            case (int)RewardTypes.SoulCoin:
                if (bFrame)
                    ret = "Common_Spirit value1";
                else
                    ret = "Common_Spirit value";
                break;
            // KofCoin uses the same sprite as the expedition coin.
            case (int)RewardTypes.KofCoin:
                if (bFrame)
                    ret = "Reserve_ExpeditionMoney";
                else
                    ret = "Reserve_ExpeditionMoney";
                break;
            case (int)RewardTypes.Point:
                if (bFrame)
                    ret = "Common_integral";
                else
                    ret = "Common_integral";
                break;
            case (int)RewardTypes.SummonPoint:
                if (bFrame)
                    ret = "Common_summonCur";
                else
                    ret = "Common_summonCur";
                break;
            case (int)RewardTypes.VipPoint:
                if (bFrame)
                    ret = "VIPPoint";
                else
                    ret = "VIPPoint";
                break;
            case (int)RewardTypes.ShareSoul:
                if (bFrame)
                    ret = "Common_soul";
                else
                    ret = "Common_soul";
                break;
            case (int)RewardTypes.EliteGloryPoint:
                if (bFrame)
                    ret = "eliteGloryPoint";
                else
                    ret = "eliteGloryPoint";
                break;
        }

        return ret;
    }

    /// <summary>
    /// Returns the stored amount unchanged.
    /// </summary>
    public static int getAwardCount(TaskAward award)
    {
        return award.count;
    }

    /// <summary>
    /// Ignores award.type. With heroData it reads the star of the player's own hero found by UID,
    /// giving 0 when the player's table has no hero with that UID. Without heroData it uses the
    /// activeStar of the job matching itemId, and 0 when none matches.
    /// </summary>
    public static int getAwardHeroStar(TaskAward award)
    {
        int ret = 0;
        if (award.heroData != null)
        {
            string uid = award.heroData.UID;
            PlayerHeroData hero = Player.getHeroTable().getHeroData(uid);
            if (hero != null)
            {
                ret = hero.getStar();
            }
        }
        else
        {
            JobConfig job = JobTable.getJobById(award.itemId);
            if (job != null)
            {
                ret = job.activeStar;
            }
        }

        return ret;
    }

    /// <summary>
    /// Same dispatch as getAwardName: fixed text keys for currencies, the configured description
    /// for items, getHeroDescription for heroes (itemId first, then heroData), and an empty string
    /// for unlisted types.
    /// </summary>
    public static string getAwardDescription(TaskAward award)
    {
        string ret = string.Empty;
        switch (award.type)
        {
            case (int)RewardTypes.EliteGloryPoint:
                ret = Text.getText("commonEliteGloryPointDesc");
                break;
            case (int)RewardTypes.Gold:
                ret = Text.getText("commonGoldDesc");
                break;
            case (int)RewardTypes.Power:
                ret = Text.getText("commonStaminaPointDesc");
                break;
            case (int)RewardTypes.Friend:
                ret = Text.getText("commonFriendPointDesc");
                break;
            case (int)RewardTypes.Crystal:
                ret = Text.getText("commonDiamondDesc");
                break;
            case (int)RewardTypes.Exp:
                ret = Text.getText("commonExperienceDesc");
                break;
            case (int)RewardTypes.ItemId:
                ItemConfig itemConfig = ItemTable.getItemById(award.itemId);
                if (itemConfig != null)
                {
                    if (!itemConfig.isEquipType())
                    {
                        ret = itemConfig.discription;
                    }
                    else
                    {
                        // Equipment items show their effect text first, then a new line and the
                        // bracketed tag before the configured description.
                        ret = UIFunc.getItemEffectStr(itemConfig) + "\n[5E3920]" + itemConfig.discription;
                    }
                }
                break;
            case (int)RewardTypes.HeroId:
                JobConfig job = JobTable.getJobById(award.itemId);
                if (job != null)
                {
                    ret = UIFunc.getHeroDescription(job.id); 
                }
                else if (award.heroData != null)
                {
                    job = JobTable.getJobById(award.heroData.jobId);
                    if (job != null)
                    {
                        ret = UIFunc.getHeroDescription(job.id);
                    }
                }
                break;
            case (int)RewardTypes.ExpeditionCoin:
                ret = Text.getText("commonExpeditionCoinDesc");
                break;
            case (int)RewardTypes.PvpCoin:
                ret = Text.getText("commonPvpCoinDesc");
                break;
            case (int)RewardTypes.GuildCoin:
                ret = Text.getText("commonGuildCoinDesc");
                break;
            case (int)RewardTypes.FightPoint:
                ret = Text.getText("commonFightPointDesc");
                break;
            case (int)RewardTypes.SoulCoin:
                ret = Text.getText("commonSoulCoinDesc");
                break;
            case (int)RewardTypes.KofCoin:
                ret = Text.getText("commonKofCoinDesc");
                break;
            case (int)RewardTypes.Point:
                ret = Text.getText("commonPointDesc");
                break;
            case (int)RewardTypes.SummonPoint:
                ret = Text.getText("commonSummonPointDesc");
                break;
            case (int)RewardTypes.VipPoint:
                ret = Text.getText("commonRechargeDiamondDesc");
                break;
            case (int)RewardTypes.ShareSoul:
                ret = Text.getText("commonMindDesc");
                break;
        }

        return ret;
    }

    /// <summary>
    /// strColor starts as the blue rarity colour and is replaced only when an item or hero is
    /// found, so currencies get the blue prefix. With bColor true and an unlisted type, the result
    /// is just the colour string.
    /// </summary>
    public static string getAwardName(TaskAward award, bool bColor = true)
    {
        string ret = string.Empty;
        string strColor = UIFunc.getItemRareColor(EquipmentRare.Blue);
        switch (award.type)
        {
            case (int)RewardTypes.EliteGloryPoint:
                ret = Text.getText("commonEliteGloryPoint");
                break;
            case (int)RewardTypes.Gold:
                ret = Text.getText("commonGold");
                break;
            case (int)RewardTypes.Power:
                ret = Text.getText("commonStaminaPoint");
                break;
            case (int)RewardTypes.Friend:
                ret = Text.getText("commonFriendPoint");
                break;
            case (int)RewardTypes.Crystal:
                ret = Text.getText("commonDiamond");
                break;
            case (int)RewardTypes.Exp:
                ret = Text.getText("commonExperience");
                break;
            case (int)RewardTypes.ItemId:
                ItemConfig itemConfig = ItemTable.getItemById(award.itemId);
                if (itemConfig != null)
                {
                    strColor = UIFunc.getItemRareColor(itemConfig.itemRare);
                    ret = itemConfig.name;
                }
                break;
            case (int)RewardTypes.HeroId:
                JobConfig job = JobTable.getJobById(award.itemId);
                if (job != null)
                {
                    ret = job.name;
                    strColor = UIFunc.getItemRareColor((EquipmentRare)job.rare);
                }
                else if (award.heroData != null)
                {
                    job = JobTable.getJobById(award.heroData.jobId);
                    if (job != null)
                    {
                        ret = job.name;
                        strColor = UIFunc.getItemRareColor((EquipmentRare)job.rare);
                    }
                }
                break;
            case (int)RewardTypes.ExpeditionCoin:
                ret = Text.getText("commonExpeditionCoin");
                break;
            case (int)RewardTypes.PvpCoin:
                ret = Text.getText("commonPvpCoin");
                break;
            case (int)RewardTypes.GuildCoin:
                ret = Text.getText("commonGuildCoin");
                break;
            case (int)RewardTypes.FightPoint:
                ret = Text.getText("commonFightPoint");
                break;
            case (int)RewardTypes.SoulCoin:
                ret = Text.getText("commonSoulCoin");
                break;
            case (int)RewardTypes.KofCoin:
                ret = Text.getText("commonKofCoin");
                break;
            case (int)RewardTypes.Point:
                ret = Text.getText("commonPoint");
                break;
            case (int)RewardTypes.SummonPoint:
                ret = Text.getText("commonSummonPoint");
                break;
            case (int)RewardTypes.VipPoint:
                ret = Text.getText("commonRechargeDiamond");
                break;
            case (int)RewardTypes.ShareSoul:
                ret = Text.getText("commonMind");
                break;
        }

        if (bColor)
        {
            return strColor + ret;
        }
        return ret;
    }
}

/// <summary>
/// Holds every loaded quest in file order in taskInfoList and the same objects grouped by groupId
/// in taskDictionaries.
/// </summary>
public class TaskDataManager
{
    //任务信息
    public List<TaskInfo> taskInfoList = new List<TaskInfo>();
    public Dictionary<int, List<TaskInfo>> taskDictionaries = new Dictionary<int, List<TaskInfo>>();
    public TaskDataManager()
    {
    }

    /// <summary>
    /// Loads only while taskDictionaries is empty, so repeated calls do not re-read the file; if
    /// the file produced no tasks, the next call reads it again.
    /// </summary>
    public void Init()
    {
        if (taskDictionaries.Count == 0)
        {
            LoadTaskData();
        }
    }

    public int FormatString(string str)
    {
        return XmlLoad.convertInt(str);
    }

    public float FormatStringToFloat(string str)
    {
        return XmlLoad.convertFloat(str);
    }

    /// <summary>
    /// Linear scan returning the first task with the id, or null; duplicate ids from the file are
    /// all kept, but only the first is found here.
    /// </summary>
    public TaskInfo FindTaskDataByID(int id)
    {
        for (int i = 0; i < taskInfoList.Count; i++)
        {
            if (taskInfoList[i].id == id)
            {
                return taskInfoList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Groups keep the order in which tasks were added; a groupId seen for the first time gets a
    /// fresh list.
    /// </summary>
    public void AddOneTaskInfoToDic(int groupId, TaskInfo task)
    {
        if (taskDictionaries.ContainsKey(groupId))
        {
            taskDictionaries[groupId].Add(task);
        }
        else
        {
            List<TaskInfo> group = new List<TaskInfo>();
            group.Add(task);
            taskDictionaries.Add(groupId, group);
        }
    }

    /// <summary>
    /// Appends to both collections without clearing them, so it relies on Init's check to run only
    /// once; it always returns true.
    /// </summary>
    public bool LoadTaskData()
    {
        // The document must have a top element named root, since a missing one makes
        // SelectSingleNode return null and the next line throw.
        XmlDocument xmlDoc = XmlLoad.resourceXmlLoad("config/Common/quest");
        XmlNode root = xmlDoc.SelectSingleNode("root");

        XmlNodeList nodeList = root.ChildNodes;

        foreach (XmlNode node in nodeList)
        {
            TaskInfo taskInfo = new TaskInfo();
            XmlElement xe = node as XmlElement;
            // Comments, whitespace and other non-element children are skipped.
            if (xe == null) continue;
            taskInfo.id = FormatString(xe.GetAttribute("id"));
            taskInfo.name = xe.GetAttribute("name");
            taskInfo.icon = FormatString(xe.GetAttribute("icon"));
            taskInfo.desc = xe.GetAttribute("desc");
            taskInfo.groupId = FormatString(xe.GetAttribute("groupid"));

            // Only codes 1 and 2 are mapped; any other value leaves taskType at the enum's default
            // value.
            switch (FormatString(xe.GetAttribute("maincondition")))
            {
                case 1:
                    taskInfo.taskType = TaskType.TEAMTASK;
                    break;
                case 2:
                    taskInfo.taskType = TaskType.DAYTASK;
                    break;
            }
            switch (FormatString(xe.GetAttribute("cond")))
            {
                // The hero-level condition reads only condy, so condx stays 0.
                case 1:
                    taskInfo.taskCompleteType = TaskCompleteType.HeroLevel;
                    taskInfo.neededCount = FormatString(xe.GetAttribute("condy"));
                    break;
                case 2:
                    taskInfo.taskCompleteType = TaskCompleteType.PassCustoms;
                    taskInfo.condx = FormatString(xe.GetAttribute("condx"));
                    taskInfo.neededCount = FormatString(xe.GetAttribute("condy"));
                    break;
                case 3:
                    taskInfo.taskCompleteType = TaskCompleteType.PassEliteCustoms;
                    taskInfo.condx = FormatString(xe.GetAttribute("condx"));
                    taskInfo.neededCount = FormatString(xe.GetAttribute("condy"));
                    break;
                case 4:
                    taskInfo.taskCompleteType = TaskCompleteType.PetRace;
                    taskInfo.condx = FormatString(xe.GetAttribute("condx"));
                    taskInfo.neededCount = FormatString(xe.GetAttribute("condy"));
                    break;
                case 5:
                    taskInfo.taskCompleteType = TaskCompleteType.GetAppointPet;
                    taskInfo.condx = FormatString(xe.GetAttribute("condx"));
                    taskInfo.neededCount = FormatString(xe.GetAttribute("condy"));
                    break;
                case 6:
                    taskInfo.taskCompleteType = TaskCompleteType.InvitatedPlayerCount;
                    taskInfo.condx = FormatString(xe.GetAttribute("condx"));
                    taskInfo.neededCount = FormatString(xe.GetAttribute("condy"));
                    break;
                case 100:
                    taskInfo.taskCompleteType = TaskCompleteType.Common;
                    taskInfo.condx = FormatString(xe.GetAttribute("condx"));
                    taskInfo.neededCount = FormatString(xe.GetAttribute("condy"));
                    break;
                // The month-card conditions read neither condx nor condy.
                case 101:
                    taskInfo.taskCompleteType = TaskCompleteType.SilverMonthCard;
                    break;
                case 102:
                    taskInfo.taskCompleteType = TaskCompleteType.GoldMonthCard;
                    break;
            }

            // Each reward attribute is "type,itemId,count", so "3,1001,2" gives type 3, itemId
            // 1001 and count 2. A non-empty value needs at least three comma-separated parts, or
            // the indexing throws. Only reward0 to reward2 are read, so a task has at most three
            // rewards, in that order.
            string reward0 = xe.GetAttribute("reward0");
            if (!string.IsNullOrEmpty(reward0))
            {
                string[] rewardStr = reward0.Split(',');
                TaskAward award = new TaskAward();
                award.type = XmlLoad.convertInt(rewardStr[0]);
                award.itemId = XmlLoad.convertInt(rewardStr[1]);
                award.count = XmlLoad.convertInt(rewardStr[2]);
                taskInfo.awardList.Add(award);
            }

            string reward1 = xe.GetAttribute("reward1");
            if (!string.IsNullOrEmpty(reward1))
            {
                string[] rewardStr = reward1.Split(',');
                TaskAward award = new TaskAward();
                award.type = XmlLoad.convertInt(rewardStr[0]);
                award.itemId = XmlLoad.convertInt(rewardStr[1]);
                award.count = XmlLoad.convertInt(rewardStr[2]);
                taskInfo.awardList.Add(award);
            }

            string reward2 = xe.GetAttribute("reward2");
            if (!string.IsNullOrEmpty(reward2))
            {
                string[] rewardStr = reward2.Split(',');
                TaskAward award = new TaskAward();
                award.type = XmlLoad.convertInt(rewardStr[0]);
                award.itemId = XmlLoad.convertInt(rewardStr[1]);
                award.count = XmlLoad.convertInt(rewardStr[2]);
                taskInfo.awardList.Add(award);
            }

            // The task goes into the flat list and then into its group, so both hold the same
            // TaskInfo instance and a change made through one shows in the other.
            taskInfoList.Add(taskInfo);

            AddOneTaskInfoToDic(taskInfo.groupId, taskInfo);
        }

        return true;
    }
}
