/*
 * Loads game configuration from XML resources into static collections and answers lookups on them.
 * MobTable.load turns each element of config/Common/mob into a MobConfig through readMob and
 * stores it by id. It also records the id in mobIdList, then calls InitJobMapMob to index the
 * stored mobs by (job, evolve) pair. JobDescriptionTable, ModuleUnlockTable and NewbieGuideTable
 * follow the same pattern for descriptions, unlock rules and tutorial guides, and GlobalModelConst
 * and DropType supply shared constants. Nothing here clears the static collections, so a repeated
 * load meets keys already present and in most cases reaches a Dictionary.Add that throws.
 */
using System;
using System.Collections.Generic;
using System.Xml;

public  class MobTable
{
    private static Dictionary<int, MobConfig> mobTable = new Dictionary<int, MobConfig>();
    /// <summary>
    /// Keyed by (jobId, evolve). A pair built from the same two numbers finds the entry, as
    /// KeyValuePair is a struct compared field by field.
    /// </summary>
    private static Dictionary<KeyValuePair<int, int>, int> jobMapMob = new Dictionary<KeyValuePair<int, int>, int>();
    public static List<int> mobIdList = new List<int>();

    public MobTable()
    {
    }

    /// <summary>
    /// Returns the live dictionary, so changes made by callers affect every later lookup.
    /// </summary>
    public static Dictionary<int, MobConfig> getMobTable()
    {
        return mobTable;
    }

    public static Dictionary<KeyValuePair<int, int>, int> getJobMob()
    {
        return jobMapMob;
    }

    /// <summary>
    /// Adds one entry per stored mob. Two mobs with the same job and evolve values, or a second
    /// call after the map is filled, make Dictionary.Add throw. The finished map is then written to
    /// Log.trace entry by entry.
    /// </summary>
    public static void InitJobMapMob()
    {
        KeyValuePair<int, int> jobpair;
        foreach (MobConfig m in mobTable.Values)
        {
            jobpair = new KeyValuePair<int, int>(m.jobId, m.evolve);
            jobMapMob.Add(jobpair, m.id);
        }

        foreach (KeyValuePair<KeyValuePair<int, int>, int> p in jobMapMob)
        {
            Log.trace("f", "\n job:" + p.Key.Key + ", evolve:" + p.Key.Value + ", mobID: " + p.Value);
        }

    }


    public static int getMobIdByJobIdAndEvolvo(int jobID, int eVolve)
    {
        int mobID = int.MaxValue;
        KeyValuePair<int, int> tmpKVp = new KeyValuePair<int, int>(jobID, eVolve);
        jobMapMob.TryGetValue(tmpKVp, out mobID);
        return mobID;
    }


    /// <summary>
    /// InitJobMapMob runs only after every mob is stored, since it indexes mobTable as it stands at
    /// that moment.
    /// </summary>
    public static void load()
    {
        XmlDocument doc = XmlLoad.resourceXmlLoad("config/Common/mob");
        XmlNode rootNode = doc.GetElementsByTagName("root")[0];

        foreach (XmlNode node in rootNode)
        {
            MobConfig m = MobConfig.readMob(node);
            if (m != null)
            {
                addMob(m);
                mobIdList.Add(m.id);
            }

        }

        InitJobMapMob();

    }

    public static List<int> getMobIdList()
    {
        return mobIdList;
    }


    /// <summary>
    /// Null mobs and ids already present are logged and dropped, so the first mob read for an id is
    /// the one kept.
    /// </summary>
    public static void addMob(MobConfig mob)
    {
        if (mob == null)
        {
            Log.error("MobTable, addMob(), mob==null");
            return;
        }
        if (mobTable.ContainsKey(mob.id))
        {
            Log.error("MobTable, addMob(), mob.id is exist!" + mob.id);
            return;
        }
        mobTable.Add(mob.id, mob);
    }

    /// <summary>
    /// 以id检索Mob
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static MobConfig getMobById(int id)
    {
        MobConfig ms;
        if (mobTable.TryGetValue(id, out ms))
        {
            return ms;
        }
        return null;
    }

    /// <summary>
    /// Chains the two lookups. A missing (job, evolve) pair leaves mobID at 0, so the result is the
    /// mob with id 0 if one is stored and null otherwise.
    /// </summary>
    public static MobConfig getMobJobIdAndEvolve(int jobID, int evolve)
    {
        int mobID ;
        KeyValuePair<int, int> tmpKVp = new KeyValuePair<int, int>(jobID, evolve);
        jobMapMob.TryGetValue(tmpKVp ,out mobID);
        return getMobById(mobID);
    }
}

public  class JobDescriptionTable
{
    private static Dictionary<int, JobDescriptionConfig> mobDescriptionTable = new Dictionary<int, JobDescriptionConfig>();


    /// <summary>
    /// Reads config/Common/mobdesc the way MobTable.load reads mobs. Here a repeated id makes
    /// Dictionary.Add in addMobDescription throw rather than being logged and skipped.
    /// </summary>
    public static void load()
    {
        XmlDocument doc = XmlLoad.resourceXmlLoad("config/Common/mobdesc");
        XmlNode rootNode = doc.GetElementsByTagName("root")[0];

        foreach (XmlNode node in rootNode)
        {
            JobDescriptionConfig md = JobDescriptionConfig.readMobDescription(node);
            if (md != null)
            {
                addMobDescription(md);
            }
        }
    }

    public static void addMobDescription(JobDescriptionConfig mobDesc)
    {
        mobDescriptionTable.Add(mobDesc.id, mobDesc);
    }

    public static JobDescriptionConfig getDescriptionById(int id)
    {
        JobDescriptionConfig mobDescription = new JobDescriptionConfig();
        if (mobDescriptionTable.TryGetValue(id, out mobDescription))
        {
            return mobDescription;
        }
        return null;
    }
}

public  class JobDescriptionConfig
{
    public int id;
    public string place;
    public string description;
    public string show;

    public JobDescriptionConfig()
    {
    }

    /// <summary>
    /// Literal backslash escapes in place and desc become real line breaks. The \r\n sequence is
    /// replaced before \n, since replacing \n first would leave the backslash-r part behind as
    /// text. show goes through UIFunc.LoadConfigNewline instead.
    /// </summary>
    public static JobDescriptionConfig readMobDescription(XmlNode node)
    {
        XmlElement parent = node as XmlElement;
        if (parent == null)
        {
            return null;
        }
        JobDescriptionConfig md = new JobDescriptionConfig();

        md.id = XmlLoad.convertID(parent.GetAttribute("id"));
        md.place = parent.GetAttribute("place");
        md.description = parent.GetAttribute("desc");
        md.place = md.place.Replace("\\r\\n", "\r\n");
        md.place = md.place.Replace("\\n", "\n");
        md.description = md.description.Replace("\\r\\n", "\r\n");
        md.description = md.description.Replace("\\n", "\n");
        md.show = UIFunc.LoadConfigNewline(parent.GetAttribute("show"));

        return md;
    }
}

public  class MobConfig 
{
    public int id;
    public int rankNeed;
    public int cost1Id;
    public int cost1Count;
    public int cost2Id;
    public int cost2Count;
    public int cost3Id;
    public int cost3Count;
    public int costJobId;
    public int costHeroCount;
    public int costCoin;

    public int jobId { get; set; }
    public int evolve { get; set; }
    public int levelMax { get; set; }

    public int type { get; set; }

    public int lookID { get; set; }
    public int iconID { get; set; }
    public string name { get; set; }
    /// <summary>
    /// The three arrays are sized by constants, and readMob fills them by index from attributes
    /// named with a prefix followed by the index.
    /// </summary>
    public int[] equipIDS = new int[GlobalModelConst.PET_EQUIP_COUNT];
    public float[] attribsNormal = new float[(int)AttributeEnum.ATTRIB_NORMAL_COUNT];

    public float[] atrribsGrowable = new float[(int)AttributeEnum.ATTRIB_GROWABLE_COUNT];
    /// <summary>
    /// Returns null for non-element nodes. Equipment comes from eq0 to eq5. Normal attributes come
    /// from b0 up to one short of the array's end, and the ATTRIB_CRIT_RATE slot is then set from
    /// FormulaTable.g_f_attrib_crit_rate, so every mob gets the same crit rate. Growable attributes
    /// fill the whole array from g0 onwards. The three log strings collect the values for the trace
    /// calls at the end.
    /// </summary>
    public static MobConfig readMob(XmlNode node)
    {
        XmlElement parent = node as XmlElement;
        if (parent == null)
        {
            return null;
        }
        MobConfig m = new MobConfig();

        m.id = XmlLoad.convertID(parent.GetAttribute("id"));
        m.name = parent.GetAttribute("name");
        m.jobId = XmlLoad.convertInt(parent.GetAttribute("job"));
        m.evolve = XmlLoad.convertInt(parent.GetAttribute("ev"));
        m.type = XmlLoad.convertInt(parent.GetAttribute("type"));
        // A type outside 0 to MOB_TYPE_MAX - 1 falls back to 0, so type always lies between 0 and
        // 2.
        if (m.type >= GlobalModelConst.MOB_TYPE_MAX || m.type < 0)
        {
            m.type = 0;
        }
        m.lookID = XmlLoad.convertInt(parent.GetAttribute("look"));
        m.iconID = XmlLoad.convertInt(parent.GetAttribute("icon"));
        string attrName = string.Empty;
        string equipLog = "equps: ";
        string normalLog = "AttribsNormal: ";
        string growableLog = "Growable: ";
        for (int i = 0; i < m.equipIDS.Length; i++)
        {
            attrName = "eq" + i.ToString();
            m.equipIDS[i] = XmlLoad.convertInt(parent.GetAttribute(attrName));
            equipLog += ", " + m.equipIDS[i];
        }
        for (int i = 0; i < m.attribsNormal.Length - 1; i++)
        {
            attrName = "b" + i.ToString();
            m.attribsNormal[i] = XmlLoad.convertFloat(parent.GetAttribute(attrName));
            normalLog += ", " + m.attribsNormal[i];
        }

        m.attribsNormal[(int)AttributeEnum.ATTRIB_CRIT_RATE] = FormulaTable.g_f_attrib_crit_rate;

        for (int i = 0; i < m.atrribsGrowable.Length; i++)
        {
            attrName = "g" + i.ToString();
            m.atrribsGrowable[i] = XmlLoad.convertFloat(parent.GetAttribute(attrName));
            growableLog += ", " + m.atrribsGrowable[i];
        }

        m.rankNeed = XmlLoad.convertInt(parent.GetAttribute("rankNeed"));
        m.cost1Id = XmlLoad.convertInt(parent.GetAttribute("cost1Id"));
        m.cost1Count = XmlLoad.convertInt(parent.GetAttribute("cost1Count"));
        m.cost2Id = XmlLoad.convertInt(parent.GetAttribute("cost2Id"));
        m.cost2Count = XmlLoad.convertInt(parent.GetAttribute("cost2Count"));
        m.cost3Id = XmlLoad.convertInt(parent.GetAttribute("cost3Id"));
        m.cost3Count = XmlLoad.convertInt(parent.GetAttribute("cost3Count"));
        m.costJobId = XmlLoad.convertInt(parent.GetAttribute("costJobId"));
        m.costHeroCount = XmlLoad.convertInt(parent.GetAttribute("costHeroCount"));
        m.costCoin = XmlLoad.convertInt(parent.GetAttribute("costCoin"));
        Log.trace("f", "ID: " + m.id + ", name:" + m.name
            + ",jobId:" + m.jobId + ",evolve:" + m.evolve + ",type:" + m.type + ",lookID:" + m.lookID
            + ", iconID:" + m.iconID
            + ", rankNeed:" + m.rankNeed + ", cost1Id:" + m.cost1Id + ", cost1Count:" + m.cost1Count + ", cost2Id:" + m.cost2Id + ", cost2Count:" + m.cost2Count
            + ", cost3Id:" + m.cost3Id + ", cost3Count:" + m.cost3Count + ", costJobId:" + m.costJobId + ", costHeroCount:" + m.costHeroCount + ", costCoin:" + m.costCoin
            + "\n");
        Log.trace("f", equipLog + "\n");
        Log.trace("f", normalLog + "\n");
        Log.trace("f", growableLog + "\n");

        return m;
    }

    /// <summary>
    /// MemberwiseClone copies fields shallowly. The clone shares equipIDS and both attribute arrays
    /// with the original, so writing into an array of one changes the other.
    /// </summary>
    public object Clone()
    {
        return this.MemberwiseClone();
    }

    /// <summary>
    /// Out-of-range indexes give 0 rather than an exception. The bounds are the same ones
    /// getEquipIdLegalOrNot checks.
    /// </summary>
    public int getEquipIdByindex(int index)
    {
        if (index < 0 || index >= GlobalModelConst.PET_EQUIP_COUNT)
        {
            return 0;
        }
        return equipIDS[index];

    }
    /// <summary>
    /// Returns the config's own array, not a copy, so callers that write into it change this mob.
    /// </summary>
    public int[] getEquipsId()
    {
        return equipIDS;
    }

    public static bool getEquipIdLegalOrNot(int index)
    {
        if (index < 0 || index >= GlobalModelConst.PET_EQUIP_COUNT)
        {
            return false;
        }
        return true; 
    }
}

public class GlobalModelConst
{
    public const int BUY_PRICE_STEP_MAX_COUNT = 5; // 购买价格跳跃次数
    public const int ADD_STA_ON_LEVELUP_STEPS = 10; //升级后增加体力的等级间隔
    public const int BUY_GOLD_CRIT_COUNT = 3; // 购买金币暴击次数

    public const int PET_EQUIP_COUNT = 6; // 职业装备个数
    public const int PET_CLOTHES_EQUIP_COUNT = 3;  //职业时装个数
    public const int PET_SKILL_LV_COUNT = 4;  // 职业技能的最大等级数目
    public const int PET_STAR_LV_COUNT = 7;  // 职业升星的最大等级数目
    public const int PET_EVOLVE_LV_COUNT = 10;  // 职业进化等级数目
    public const int PET_JOB_MAX = 0xFF; // 职业范围 8位 0-255
    public const int HERO_JOB_MAX = 0xFF; // 职业范围 8位 0-255

    public const int EQUIP_ENCHANT_RARE0 = 1; // 装备附魔稀有度起始
    public const int EQUIP_ENCHANT_RARE_COUNT = 4; // 装备附魔稀有度数量
    public const int EQUIP_ENCHANT_STAR_MAX = 5; // 最大附魔星级

    public const int TAX_AREA_COUNT = 12;

    // 战斗英雄技能数量（含被动技能）
    public const int BATTLE_HERO_SKILL_COUNT = 8;

    public const int TEAM_PET_NUM = 5;
    public const int TEAM_COMBO_NUM = 5;
    public const int TEAM_INIT_UNLOCK = 3;

    public const int TEAM_MAX_COUNT = 6; // 阵型个数
    public const int MOB_TYPE_MAX = 3; //职业类型的最大数目

    /// <summary>
    /// Level ids form consecutive ranges in which each END equals the next START, and the counts
    /// below treat END as exclusive. Activity is 1 to 799, PvP 800 to 899, tutorial 900 to 1000,
    /// normal PvE 1001 to 1300 and hard PvE 1301 to 1556.
    /// </summary>
    public const int LEVEL_ACTIVITY_START = 1; 
    public const int LEVEL_ACTIVITY_END = 800; 
    public const int LEVEL_PVP_START = 800; 
    public const int LEVEL_PVP_END = 900; 
    public const int LEVEL_TUTORIAL_START = 900; 
    public const int LEVEL_TUTORIAL_END = 1001; 
    public const int LEVEL_PVE_NORMAL_START = 1001; 
    public const int LEVEL_PVE_NORMAL_END = 1301;
    public const int LEVEL_PVE_HARD_START = 1301; 
    public const int LEVEL_PVE_HARD_END = 1557;
    public const int LEVEL_PVE_START = 1001; 
	public const int LEVEL_PVE_END = 1557;


    // level numbers
    public const int LEVEL_PVE_NORMAL_MAX_COUNT = LEVEL_PVE_NORMAL_END - LEVEL_PVE_NORMAL_START;
    /// <summary>
    /// Hard count is 1557 - 1301 = 256, and the normal count above is 1301 - 1001 = 300.
    /// </summary>
    public const int LEVEL_PVE_HARD_MAX_COUNT = LEVEL_PVE_HARD_END - LEVEL_PVE_HARD_START;
    /// <summary>
    /// Equals the normal count of 300 only, so hard levels are not included.
    /// </summary>
    public const int LEVEL_PVE_MAX_COUNT = LEVEL_PVE_NORMAL_MAX_COUNT;

    public const int LEVELSCORE_UINT32_SIZE = 40;
    public const int LEVELSCORE_MAX = 3;

    public const int LEVEL_ACTIVITY_TYPE_COUNT = 16;
    public const int BAG_ITEM_COUNT_MAX = 9999;

    public const int EXCLUSIVE_ATTRIBUTE_MAX = 6;

    public const int CARD_MAX_COUNT = 5;

    public const int HERO_RARE_COUNT = 5;

};

/// <summary>
/// Integer codes for reward kinds, numbered 1 to 20 with no gaps. 0 is not assigned.
/// </summary>
public  class DropType
{
    public const int dropGold = 1;
    public const int stamina = 2;
    public const int friendPoint = 3;
    public const int diamond = 4;
    public const int heroExp = 5;
    public const int playerExp = 6;
    public const int equip = 7;
    public const int hero = 8;
    public const int expeditionCoin = 9;
    public const int pvpCoin = 10;
    public const int guildCoin = 11;
    public const int fightPoint = 12;
    public const int soulCoin = 13;
    public const int kofCoin = 14;
    public const int taskPoint = 15;
    public const int summonPoint = 16;
    public const int robFlag = 17;
    public const int vipPoint = 18;
    public const int mindValue = 19;
    public const int eliteGloryPoint = 20;
};

/// <summary>
/// One unlock rule read from config/Common/mlock. condition holds the unlocklevel integers, of
/// which getUnlockFunction uses the first two. desc is a text key passed to Text.getText.
/// </summary>
public class unlockFunction
{
    public int moduleId;
    public int[] condition;
    public string desc;
}
public class ModuleUnlockTable
{
    /// <summary>
    /// Both collections are filled from the same elements. The dictionary gives direct lookup by
    /// module id, while the list keeps file order for the scans in getUnlockDesc and
    /// getUnlockFunction.
    /// </summary>
    private static Dictionary<int, int[]> moduleUnlock = new Dictionary<int, int[]>();
    private static List<unlockFunction> unlockList = new List<unlockFunction>();

    /// <summary>
    /// A repeated mid makes moduleUnlock.Add throw partway through, after earlier modules have
    /// already been stored.
    /// </summary>
    public static void load()
    {
        XmlElement root = XmlLoad.resourceXmlLoad("config/Common/mlock").DocumentElement;
        foreach (XmlNode node in root)
        {
            XmlElement parent = node as XmlElement;
            if (parent == null)
            {
                continue;
            }
            int moduleId = XmlLoad.convertInt(parent.GetAttribute("mid"));
            int[] condition = XmlLoad.convertIntArray(parent.GetAttribute("unlocklevel"));
            string desc = parent.GetAttribute("desc");

            moduleUnlock.Add(moduleId, condition);

            unlockFunction uf = new unlockFunction();
            uf.condition = condition;
            uf.desc = desc;
            uf.moduleId = moduleId;
            unlockList.Add(uf);
        }
    }

    /// <summary>
    /// Returns the stored array itself, or null for a module with no rule.
    /// </summary>
    public static int[] getUnlockCondition(int moduleId)
    {
        int[] condition;
        if (moduleUnlock.TryGetValue(moduleId, out condition))
        {
            return condition;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Scans every rule and keeps the text of the last one whose module matches. Returns an empty
    /// string when none matches.
    /// </summary>
    public static string getUnlockDesc(int moduleId)
    {
        string tips = string.Empty;
        foreach (unlockFunction v in unlockList)
        {
            if (moduleId == v.moduleId)
            {
                tips = Text.getText(v.desc);
            }
        }
        return tips;
    }

    /// <summary>
    /// Joins with ';', in list order, the texts of rules whose first condition value equals level
    /// and whose second is no greater than the player's finalNormalLevel. Rules with fewer than two
    /// values are skipped. With rules (5,10) and (5,3), level 5 and finalNormalLevel 8, only the
    /// second matches. The counter keeps a separator off the front of the first text.
    /// </summary>
    public static string getUnlockFunction(int level)
    {
        int count = 0;
        string descs = string.Empty;
        foreach (unlockFunction v in unlockList)
        {
            if (v.condition.Length >= 2 && v.condition[0] == level && Player.getPVEManager().finalNormalLevel >= v.condition[1])
            {
                count++;
                string tip = Text.getText(v.desc);
                if (count == 1)
                {
                    descs = tip;
                }
                else
                {
                    descs = descs + ";" + tip;
                }
            }
        }

        return descs;
    }

}
/// <summary>
/// A tutorial segment with its guides, which NewbieGuideTable.load sorts by guide id.
/// </summary>
public class NewbieSegmentConfig
{
    public int id;
    public List<NewbieGuideConfig> guideList = new List<NewbieGuideConfig>();
}


/// <summary>
/// segment is the id of the enclosing segment element. conditions and trigEvent are null when their
/// attribute is empty.
/// </summary>
public class NewbieGuideConfig
{
    public int id;
    public int segment;
    public List<ParamEvent> conditions;
    public List<ParamEvent> trigEvent;
    public bool finishWithRecord;
    public int next;
    public List<NewbieItemConfig> guideList = new List<NewbieItemConfig>();
}

/// <summary>
/// One step of a guide. paramList stays null when params is absent or empty.
/// </summary>
public class NewbieItemConfig
{
    public int time;
    public int newbieItem;
    public bool unlock;
    public bool freeze;
    public bool commit;
    public string[] paramList;
    public DialogConfig dialog;
    public string sound;
}


/// <summary>
/// eventType is the first comma field of one event. paramArray holds the remaining fields, or is
/// null when there are none.
/// </summary>
public class ParamEvent
{
    public int eventType;
    public string[] paramArray;
}

public class NewbieGuideTable
{
    /// <summary>
    /// Segment ids up to and including this value go to forceSegmentList, and higher ids go to
    /// commonSegmentList.
    /// </summary>
    private const int maxForceGuide = 99;

    public static List<NewbieSegmentConfig> forceSegmentList = new List<NewbieSegmentConfig>();
    public static List<NewbieSegmentConfig> commonSegmentList = new List<NewbieSegmentConfig>();
    /// <summary>
    /// Indexes every guide from every segment by guide id, so guide ids must be unique across the
    /// whole file.
    /// </summary>
    private static Dictionary<int, NewbieGuideConfig> guideMap = new Dictionary<int, NewbieGuideConfig>();

    /// <summary>
    /// Only direct children named segment are read. Each child guide gets its segment id before
    /// being listed and indexed, and a guide id seen before makes guideMap.Add throw. Guides are
    /// sorted by id within each segment, and both segment lists by id once all are read, so file
    /// order does not decide the final order.
    /// </summary>
    public static void load()
    {
        XmlDocument doc = XmlLoad.resourceXmlLoad("config/Common/newbie");
        foreach (XmlNode node in doc.DocumentElement)
        {
            XmlElement parent = node as XmlElement;
            if (parent == null)
            {
                continue;
            }
            if (parent.LocalName != "segment")
            {
                continue;
            }
            NewbieSegmentConfig nsc = new NewbieSegmentConfig();
            nsc.id = XmlLoad.convertInt(parent.GetAttribute("id"));
            foreach (XmlNode n in parent.ChildNodes)
            {
                NewbieGuideConfig ng = readGuide(n);
                if (ng != null)
                {
                    ng.segment = nsc.id;
                    nsc.guideList.Add(ng);
                    guideMap.Add(ng.id, ng);
                }
            }
            nsc.guideList.Sort((NewbieGuideConfig g1, NewbieGuideConfig g2) => { return g1.id - g2.id; });

            if (nsc.id <= maxForceGuide)
            {
                forceSegmentList.Add(nsc);
            }
            else
            {
                commonSegmentList.Add(nsc);
            }
        }
        forceSegmentList.Sort((NewbieSegmentConfig s1, NewbieSegmentConfig s2) => { return s1.id - s2.id; });
        commonSegmentList.Sort((NewbieSegmentConfig s1, NewbieSegmentConfig s2) => { return s1.id - s2.id; });
    }

    /// <summary>
    /// Reads the guide attributes, then treats every child element as one step, reading the dialog
    /// from that same step element through StoryConfigTable.readDialog. record, unlock, freeze and
    /// commit are each read as an integer and then turned into a bool by XmlLoad.convertBool.
    /// </summary>
    private static NewbieGuideConfig readGuide(XmlNode node)
    {
        XmlElement parent = node as XmlElement;
        if (parent == null)
        {
            return null;
        }
        NewbieGuideConfig ng = new NewbieGuideConfig();
        ng.id = XmlLoad.convertInt(parent.GetAttribute("id"));

        ng.conditions = readEvent(parent.GetAttribute("cond"));
        ng.trigEvent = readEvent(parent.GetAttribute("event"));

        ng.next = XmlLoad.convertInt(parent.GetAttribute("next"));

		ng.finishWithRecord = XmlLoad.convertBool(XmlLoad.convertInt(parent.GetAttribute("record")));
        
        foreach (XmlNode chilhnode in node.ChildNodes)
        {
            XmlElement chileElement = chilhnode as XmlElement;
            if (chileElement == null)
            {
                continue;
            }
            NewbieItemConfig nic = new NewbieItemConfig();
            nic.time = XmlLoad.convertInt(chileElement.GetAttribute("time"));
            nic.newbieItem = XmlLoad.convertInt(chileElement.GetAttribute("item"));
            nic.dialog = StoryConfigTable.readDialog(chileElement);
            nic.unlock = XmlLoad.convertBool(XmlLoad.convertInt(chileElement.GetAttribute("unlock")));
            nic.freeze = XmlLoad.convertBool(XmlLoad.convertInt(chileElement.GetAttribute("freeze")));
            nic.commit = XmlLoad.convertBool(XmlLoad.convertInt(chileElement.GetAttribute("commit")));
            nic.sound = chileElement.GetAttribute("sound");

            string txt = chileElement.GetAttribute("params");

            if (!string.IsNullOrEmpty(txt))
            {
                nic.paramList = XmlLoad.convertStringArray(txt);
            }

            ng.guideList.Add(nic);
        }
        return ng;
    }

    public static NewbieGuideConfig getGuideConfig(int id)
    {
        NewbieGuideConfig guide = null;
        guideMap.TryGetValue(id, out guide);
        return guide;
    }

    //cond="event_id1,param1,param2; event_id2,param3,param4,param5"
    public static List<ParamEvent> readEvent(string txt)
    {
        if (string.IsNullOrEmpty(txt))
        {
            return null;
        }
        // Events are split on ';' and fields on ','. "3,a,b;7" gives event 3 with params [a, b]
        // and event 7 with paramArray null.
        string[] events = txt.Split(new char[] { ';' });
        if (events == null || events.Length == 0)
        {
            return null;
        }
        List<ParamEvent> paramList = new List<ParamEvent>();
        foreach (string eventStr in events)
        {
            string[] detail = eventStr.Split(new char[] { ',' });
            if (detail == null || detail.Length == 0)
            {
                continue;
            }
            ParamEvent paramEvent = new ParamEvent();
            paramEvent.eventType = XmlLoad.convertInt(detail[0]);
            if (detail.Length > 1)
            {
                string[] subParams = new string[detail.Length - 1];
                System.Array.Copy(detail, 1, subParams, 0, detail.Length - 1);
                paramEvent.paramArray = subParams;
            }
            paramList.Add(paramEvent);
        }
        // Returns null rather than an empty list, the same result as for empty input.
        if (paramList.Count > 0)
        {
            return paramList;
        }
        else
        {
            return null;
        }
    }

}
